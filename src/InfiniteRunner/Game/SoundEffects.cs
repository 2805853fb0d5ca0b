/*
 * Enumerates the five sound effects, from collisions and pickups to GUI taps.
 */
using UnityEngine;

namespace InfiniteRunner.Game
{
    public enum SoundEffects
    {
        ObstacleCollisionSoundEffect,
        CoinSoundEffect,
        PowerUpSoundEffect,
        GameOverSoundEffect,
        GUITapSoundEffect,
    }
}
