/*
 * Enumerates the kinds of generated object, with Last as the final member.
 */
using UnityEngine;

namespace InfiniteRunner.InfiniteObjects
{
    public enum ObjectType
    {
        Platform,
        Scene,
        Obstacle,
        PowerUp,
        Coin,
        Last,
    }
}
