/*
 * Names a platform slope as None, Up or Down, in that order.
 */
using UnityEngine;

namespace InfiniteRunner.InfiniteObjects
{
    public enum PlatformSlope
    {
        None,
        Up,
        Down,
    }
}
