/*
 * Enumerates the GUI screens the game can show, with Inactive last.
 */
using UnityEngine;

namespace InfiniteRunner.Game
{
    public enum GUIState
    {
        MainMenu,
        InGame,
        EndGame,
        Store,
        Stats,
        Pause,
        Tutorial,
        Missions,
        Revive,

        InGameMissions,

        Inactive,
    }
}
