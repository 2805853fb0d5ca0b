/*
 * Enumerates missions in three groups of four, each running novice, competent, expert and a
 * complete member, with None last.
 */
using UnityEngine;

namespace InfiniteRunner.Game
{
    public enum MissionType
    {
        NoviceRunner,
        CompetentRunner,
        ExpertRunner,
        RunnerComplete,

        NoviceCoinCollector,
        CompetentCoinCollector,
        ExpertCoinCollector,
        CoinCollectorComplete,

        NovicePlayCount,
        CompetentPlayCount,
        ExpertPlayCount,
        PlayCountComplete,

        None,
    }
}
