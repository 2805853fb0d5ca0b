/*
 * Lists the four power-up kinds, followed by a None member.
 */
using UnityEngine;

namespace InfiniteRunner.Game
{
    public enum PowerUpTypes
    {
        DoubleCoin,
        CoinMagnet,
        Invincibility,
        SpeedIncrease,
        None,
    }
}
