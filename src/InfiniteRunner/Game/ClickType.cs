/*
 * Enumerates the user-interface click actions as ordinal values; several members pair an action
 * with the screen it is taken from, such as MainMenuFromStore.
 */
using UnityEngine;

namespace InfiniteRunner.Game
{
    public enum ClickType
    {
        StartGame,
        Stats,
        Store,
        EndGame,
        Restart,
        MainMenu,
        MainMenuRestart,
        Pause,
        Resume,
        ToggleTutorial,
        Missions,
        StorePurchase,
        StoreNext,
        StorePrevious,
        StoreTogglePowerUps,
        MainMenuFromStore,
        EndGameFromStore,
        Facebook,
        Twitter,
        Revive,
        EndGameFromRevive,
    }
}
