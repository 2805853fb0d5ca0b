/*
 * Encodes slots as -1, 0 and 1, so left and right differ only by sign.
 */
using UnityEngine;

namespace InfiniteRunner.Player
{
    public enum SlotPosition
    {
        Left = -1,
        Center = 0,
        Right = 1,
    }
}
