/*
 * Enumerates the ways sections can be chosen: two probability modes, linear, or none.
 */
using UnityEngine;

namespace InfiniteRunner.InfiniteGenerator
{
    public enum SectionSelectionType
    {
        ProbabilityRandom,
        ProbabilityLoop,
        Linear,
        None,
    }
}
