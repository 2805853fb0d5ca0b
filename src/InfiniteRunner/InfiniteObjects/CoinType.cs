/*
 * Distinguishes primary from secondary coins as a two-member enumeration.
 */
using UnityEngine;

namespace InfiniteRunner.InfiniteObjects
{
    public enum CoinType
    {
        Primary,
        Secondary,
    }
}
