/*
 * Spawns vehicle prefabs on a timer while play is running (not paused, over or level-complete),
 * cycling through a fixed sequence of lane and prefab choices. Awake reads the saved city and
 * desert levels, Start sets the first delay, and each Update adds frame time until the delay is
 * passed, then spawns one vehicle and picks a new random delay. The saved levels decide whether an
 * 11-step or an 8-step spawn sequence is used.
 */
using UnityEngine;

public class CreateCar : MonoBehaviour
{
    /// <summary>
    /// Prefab pools per lane, indexed directly by the spawn tables: the 11-step table uses indexes
    /// 0 to 3 of both car arrays and 0 to 2 of the bike array, so they need at least 4, 4 and 3
    /// entries.
    /// </summary>
    public GameObject[] RtoL_Car;
    public GameObject[] LtoR_Car;
    public GameObject[] Middle_Bike;

    /// <summary>
    /// Seconds of unpaused play since the last spawn; it only advances inside the play-state check
    /// in Update.
    /// </summary>
    private float timmer;
    /// <summary>
    /// Set on the spawn frame and cleared on a later frame once the reset timer is below the delay.
    /// </summary>
    private bool isCreate;
    /// <summary>
    /// Running spawn count; its remainder picks the next vehicle, so the sequence repeats every 11
    /// or 8 spawns.
    /// </summary>
    private int CarCreated;
    /// <summary>
    /// Delay before the next spawn: 4 seconds for the first, then a random value from 2 to 5.
    /// </summary>
    private float RandomTime;
    /// <summary>
    /// Static, so every instance shares these, and each Awake overwrites them from saved
    /// preferences.
    /// </summary>
    static public int Citylevel = 0 ;
                  
    public static int Desertlevel;

     /// <summary>
     /// A missing preference key reads as 0, which selects the 11-step table below.
     /// </summary>
     void Awake(){
        Citylevel = PlayerPrefs.GetInt ("CityLevel");

        Desertlevel = PlayerPrefs.GetInt ("DesertLevel");
    }

    // Use this for initialization
	void Start ()
    {
        isCreate = false;
        RandomTime = 4.0f;
        CarCreated = 0;

    } 

    // Update is called once per frame
    void Update ()
    {
        // While paused or finished the timer does not advance, so the countdown resumes where it
        // stopped.
        if (GameGUI.isPause == false && !GameGUI.isGameOver && !GameGUI.isLevelComplete)
        {
            timmer += Time.deltaTime;
            if (timmer > RandomTime && isCreate == false)
            {
                timmer = 0.0f;
                isCreate = true;
                CarCreated += 1;
                // Chosen after the spawn, so it sets the wait before the following vehicle.
                RandomTime = Random.Range(2.0f, 5.0f);
                // The 11-step table is used if either level is 3 or lower; the 8-step table only
                // when both exceed 3.
                if (Citylevel <= 3 || Desertlevel <= 3) {

                    {
                        // Right-to-left cars appear at x 300, middle bikes at x 360, both at z 80;
                        // left-to-right cars at x 420, z 2900. Example: the 12th spawn gives 12 %
                        // 11 = 1, the same right-to-left car as the 1st.
                        if (CarCreated % 11 == 1) {
                            //RtoL
                            Instantiate (RtoL_Car [1], new Vector3 (300, 0, 80), Quaternion.identity);
                        } 
                        else if (CarCreated % 11 == 2) {
                            //LtoR
                            Instantiate (LtoR_Car [3], new Vector3 (420f, 0, 2900), Quaternion.identity);
                        } else if (CarCreated % 11 == 3) {
                            //Middle
                            Instantiate (Middle_Bike [0], new Vector3 (360, 0, 80), Quaternion.identity);
                        }
                        else if (CarCreated % 11 == 4) {
                            //LtoR
                            Instantiate (LtoR_Car [1], new Vector3 (420f, 0, 2900), Quaternion.identity);
                        } else if (CarCreated % 11 == 7) {
                            //RtoL
                            Instantiate (RtoL_Car [0], new Vector3 (300, 0, 80), Quaternion.identity);
                        } else if (CarCreated % 11 == 6) {
                            //Middle
                            Instantiate (Middle_Bike [1], new Vector3 (360, 0, 80), Quaternion.identity);
                        }

                        else if (CarCreated % 11 == 8) {
                            //LtoR
                            Instantiate (LtoR_Car [0], new Vector3 (420f, 0, 2900), Quaternion.identity);
                        } else if (CarCreated % 11 == 5) {
                            //RtoL
                            Instantiate (RtoL_Car [3], new Vector3 (300, 0, 80), Quaternion.identity);
                        } else if (CarCreated % 11 == 9) {
                            //Middle
                            Instantiate (Middle_Bike [2], new Vector3 (360, 0, 80), Quaternion.identity);
                        }

                        else if (CarCreated % 11 == 10) {
                            //RtoL
                            Instantiate (RtoL_Car [2], new Vector3 (300, 0, 80), Quaternion.identity);
                        } else if (CarCreated % 11 == 0) {
                            //LtoR
                            Instantiate (LtoR_Car [2], new Vector3 (420f, 0, 2900), Quaternion.identity);
                        }
                    }
                }
                else if(Citylevel >3 || Desertlevel > 3) {
                        
                    {
                        // Example: the 9th spawn gives 9 % 8 = 1, so RtoL_Car[2] appears again, as
                        // on the 1st.
                        if (CarCreated % 8 == 1) {
                        
                            Instantiate (RtoL_Car [2], new Vector3 (300, 0, 80), Quaternion.identity);
                        } else if (CarCreated % 8 == 2) {
                        
                            Instantiate (LtoR_Car [1], new Vector3 (420f, 0, 2900), Quaternion.identity);
                        } else if (CarCreated % 8 == 3) {
                        
                            Instantiate (LtoR_Car [3], new Vector3 (420f, 0, 2900), Quaternion.identity);
                        } else if (CarCreated % 8 == 4) {
                        
                            Instantiate (Middle_Bike [0], new Vector3 (360, 0, 80), Quaternion.identity);
                        } else if (CarCreated % 8 == 5) {
                        
                            Instantiate (RtoL_Car [3], new Vector3 (300, 0, 80), Quaternion.identity);
                        } else if (CarCreated % 8 == 6) {
                        
                            Instantiate (Middle_Bike [1], new Vector3 (360, 0, 80), Quaternion.identity);
                        } else if (CarCreated % 8 == 7) {
                        
                            Instantiate (LtoR_Car [2], new Vector3 (420f, 0, 2900), Quaternion.identity);
                        } else if (CarCreated % 8 == 0) {
                        
                            Instantiate (RtoL_Car [1], new Vector3 (300, 0, 80), Quaternion.identity);
                        }
                    }
                }

            }
            else if (timmer < RandomTime && isCreate == true)
            {
                // The timer was reset to 0 on the spawn frame and the delay is at least 2 seconds,
                // so this normally runs on the next unpaused frame.
                isCreate = false;
            }
        }
    }
    
}
