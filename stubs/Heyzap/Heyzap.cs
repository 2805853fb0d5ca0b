// Stand-in for the Heyzap ad SDK, which can't be had here: no ad network is reached and no ad is
// shown. start keeps the publisher id; show writes a line where an interstitial ad would show.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static string publisherId;

        public static void start(string publisher_id, int options)
        {
            publisherId = publisher_id;
        }
    }

    public static class HZInterstitialAd
    {
        public static void show()
        {
            Console.WriteLine("[ad stand-in] an interstitial ad would show now");
        }
    }
}
