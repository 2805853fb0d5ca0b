using UnityEngine;

/// <summary>
/// The game's state that the other scripts read: pause, game over, level complete, and the scene,
/// "city" or "desert", taken from the loaded scene's name when the object wakes.
/// </summary>
public class GameGUI : MonoBehaviour
{
    public static bool isPause;
    public static bool isGameOver;
    public static bool isLevelComplete;
    public static string scene;

    void Awake ()
    {
        scene = Application.loadedLevelName;
    }
}
