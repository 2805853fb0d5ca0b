/*
 * Names the causes a game can end with, from obstacles to quitting.
 */
using UnityEngine;

namespace InfiniteRunner.Game
{
    public enum GameOverType
    {
        Wall,
        JumpObstacle,
        DuckObstacle,
        Pit,
        Quit,
    }
}
