/*
 * Enumerates three achievement identifiers, each named for an expert level.
 */
using UnityEngine;

namespace InfiniteRunner.Game
{
    public enum SocialAchievementID
    {
        ExpertRunner,
        ExpertCoinCollector,
        ExpertPlayer,
    }
}
