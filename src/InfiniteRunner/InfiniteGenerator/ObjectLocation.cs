/*
 * Names center, left and right locations, with Last closing the list.
 */
using UnityEngine;

namespace InfiniteRunner.InfiniteGenerator
{
    public enum ObjectLocation
    {
        Center,
        Left,
        Right,
        Last,
    }
}
