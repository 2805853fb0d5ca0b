/*
 * Enumerates the tutorial steps for each player move, ending with GoodLuck.
 */
using UnityEngine;

namespace InfiniteRunner.Game
{
    public enum TutorialType
    {
        Jump,
        Slide,
        Strafe,
        Attack,
        Turn,
        GoodLuck,
    }
}
