/*
 * Turns a vehicle that is hit into a burning wreck and decides whether the hit counts toward the
 * score or ends the game, based on the current scene and level held by other classes. Start caches
 * a child particle object and a burned texture. OnCollisionEnter reads static flags on GameGUI and
 * the level counters on CreateCar, then stops the vehicle through the movement component its name
 * implies. It then schedules one of two callbacks by name two seconds later. WaitAndDestroye adds
 * to the shared static hit and score counters. GameOver shows an interstitial ad and raises
 * GameGUI.isGameOver, which blocks later collisions on every HitCar.
 */
using UnityEngine;

public class HitCar : MonoBehaviour
{
    /// <summary>
    /// Child object found by name and switched off in Start, then switched on when a hit is
    /// handled; it stays null until Start has run, so a collision before that would fail.
    /// </summary>
    GameObject BurnParticle;
    /// <summary>
    /// Static count of vehicles removed through WaitAndDestroye, shared by every HitCar instance
    /// rather than kept per vehicle; nothing in this class resets it, so it keeps growing until
    /// other code clears it.
    /// </summary>
    public static int CarHit = 0;
    /// <summary>
    /// Renderer whose materials ChangeMatColor rewrites on a hit; it is public so it can be
    /// assigned from outside, and it must be assigned before any hit or reading its materials
    /// throws.
    /// </summary>
    public Renderer mainRenderer;
    /// <summary>
    /// Loaded once per vehicle in Start and applied to every material of mainRenderer when that
    /// vehicle is hit.
    /// </summary>
    Texture2D BurnedTex;
    /// <summary>
    /// Static total shared by all vehicles; each WaitAndDestroye adds 20, so three correct hits
    /// take it from 0 to 60, and nothing here ever lowers it.
    /// </summary>
    public static int Score;
	// Use this for initialization
	void Start ()
    {
        
        // Starts the ad SDK with the given publisher string and no option flags; Start runs once
        // per component instance, so this call repeats for every vehicle that appears, and
        // GameOver later relies on it to show an interstitial.
        Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        // FindChild searches only direct children by exact name and returns null when none
        // matches, so reading gameObject on it throws; every vehicle carrying this script needs a
        // direct child named BurnParticle.
        BurnParticle = transform.FindChild("BurnParticle").gameObject;
        // Hidden at spawn so the fire effect only appears once a collision has been handled.
        BurnParticle.SetActive(false);
        // Resources.Load looks in a Resources folder, and the as cast yields null when the asset
        // is missing or not a Texture2D; in that case ChangeMatColor sets a null main texture on
        // the burned vehicle.
        BurnedTex = Resources.Load("ScorchedEarth") as Texture2D;
	}

    /// <summary>
    /// Unity calls this whenever a collision with this object's collider begins. Nothing happens
    /// unless the game is unpaused, not over and the level not complete. The scene string then
    /// picks CreateCar.Citylevel or CreateCar.Desertlevel, and both scenes apply the same rule for
    /// a given level number. In level 1 every hit scores. From level 2 on, the vehicle name sorts
    /// the hit into a correct target, which is later removed and counted, or a wrong target, which
    /// ends the game. Any other level number does nothing.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {

        // All three GameGUI flags must be false; once GameOver sets isGameOver, later collisions
        // on every vehicle stop here and do nothing.
        if (GameGUI.isPause == false)
        {
            // Checked separately from the pause flag, so either flag alone is enough to ignore the
            // collision.
            if (GameGUI.isGameOver == false)
            {
                // A finished level also ignores hits, so vehicles still moving after completion
                // are neither burned nor counted.
                if (GameGUI.isLevelComplete == false)
                {
                    // Exact, case-sensitive string compare; a scene value other than city or
                    // desert skips the whole method with no effect.
                    if (GameGUI.scene == "city")
                    {
                        // City level 1 treats every vehicle type as a correct target, so each hit
                        // ends in WaitAndDestroye and adds to the counts.
                        if (CreateCar.Citylevel == 1)
                        {
                            // Stop the Right to Left Car.

                            if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Car5" || gameObject.name == "Car5(Clone)" || gameObject.name == "Bus" || gameObject.name == "Bus(Clone)")
                            {
                                // Each name appears both bare and with the suffix Unity appends to
                                // instantiated copies, so a spawned Car3 named Car3(Clone) still
                                // matches. GetComponent returns null when the object lacks that
                                // component, so these vehicles must carry RightToLeftMovement or
                                // Stop throws.
                                GetComponent<RightToLeftMovement>().Stop();
                            }
                            else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Car6" || gameObject.name == "Car6(Clone)" || gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                            }
                            else if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                            {
                                // Stop the Heavy Bike.

                                GetComponent<MiddleMovement>().Stop();
                            }
                            // In level 1 the burn, recolour and scheduled removal come after the
                            // name checks and apply to any name. A vehicle that matches no list is
                            // not stopped, but it still burns and is removed and counted.
                            BurnParticle.SetActive(true);
                            // Must follow the Start call that loaded BurnedTex, otherwise the
                            // recolour applies a null texture.
                            ChangeMatColor();
                            // Invoke looks the method up by its string name after two seconds,
                            // which keeps the wreck visible before it disappears. Renaming
                            // WaitAndDestroye without changing this string gives no compile error,
                            // and the call then never reaches the method.
                            Invoke("WaitAndDestroye", 2.0f);
                        }

                        else if (CreateCar.Citylevel == 2)
                        {
                            // From level 2 onward the burn and recolour run before the name test,
                            // so every hit vehicle burns at once. The removal or game over is
                            // scheduled only for names in one of the lists below, so an unlisted
                            // name burns but stays in the scene.
                            BurnParticle.SetActive(true);
                            ChangeMatColor();
                           
                            // Stop the Right to Left Car.

                            if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Car5" || gameObject.name == "Car5(Clone)")
                            {
                                // City level 2: the six numbered cars are correct targets, moving
                                // right to left for Car1, Car3 and Car5 and left to right for the
                                // others.
                                GetComponent<RightToLeftMovement>().Stop();
                                // Scheduling the removal inside each branch, instead of after the
                                // chain as in level 1, lets each branch choose between scoring and
                                // game over.
                                Invoke("WaitAndDestroye", 2.0f);
                                
                            }
                            else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Car6" || gameObject.name == "Car6(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                Invoke("WaitAndDestroye", 2.0f);
                               
                            }
                            else if (gameObject.name == "Bus" || gameObject.name == "Bus(Clone)" )
                            {
                                // Stop the Right to Left Car.

                                GetComponent<RightToLeftMovement>().Stop();
                                
                                // In level 2 the bus, the truck and the heavy bikes are wrong
                                // targets. After two seconds GameOver runs instead of
                                // WaitAndDestroye, so the hit adds nothing to the counts.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)" )
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                
                                // Same outcome as the bus branch, but the truck is stopped through
                                // LefToRightMovement because it travels the other way.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                            {
                                // Stop the Heavy Bike.

                                GetComponent<MiddleMovement>().Stop();
                               
                                // Heavy bikes use MiddleMovement; any prefab named here without
                                // that component makes Stop throw before the Invoke is reached.
                                Invoke("GameOver", 2.0f);
                            }
                           
                        }
                       
                        else if (CreateCar.Citylevel == 3)
                        {
                            // City level 3 reverses level 2: only the heavy bikes score, and
                            // hitting any car, the bus or the truck ends the game.
                            BurnParticle.SetActive(true);
                            ChangeMatColor();

                            if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                            {
                                // Stop the Heavy Bike.

                                GetComponent<MiddleMovement>().Stop();
                                
                                // For example, hitting HeavyBike2(Clone) here adds 1 to CarHit and
                                // 20 to Score two seconds later.
                                Invoke("WaitAndDestroye", 2.0f);
                            }
                            else if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Car5" || gameObject.name == "Car5(Clone)" || gameObject.name == "Bus" || gameObject.name == "Bus(Clone)")
                            {
                                // Stop the Right to Left Car.

                                GetComponent<RightToLeftMovement>().Stop();
                                // Car1, Car3, Car5 and the bus all travel right to left, so they
                                // share one branch and one game-over outcome.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Car6" || gameObject.name == "Car6(Clone)" || gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                
                                // The truck joins the left-to-right cars in the game-over list for
                                // this level.
                                Invoke("GameOver", 2.0f);
                            }

                        }
                       
                        else if (CreateCar.Citylevel == 4)
                        {
                            BurnParticle.SetActive(true);
                            // Recolour happens for any vehicle in the level, including those that
                            // will end the game, so a wrong hit also shows as burned for two
                            // seconds.
                            ChangeMatColor();

                            // City level 4: only the bus and the truck score; every numbered car
                            // and every heavy bike is a wrong target.
                            if (gameObject.name == "Bus" || gameObject.name == "Bus(Clone)")
                            {
                              
                                GetComponent<RightToLeftMovement>().Stop();
                                
                                // The bus keeps its right-to-left stop but now leads to scoring
                                // instead of game over.
                                Invoke("WaitAndDestroye", 2.0f);
                            }
                            else if (gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)")
                            {
                                
                                GetComponent<LefToRightMovement>().Stop();
                               
                                // The truck scores here, mirroring the bus branch for the opposite
                                // travel direction.
                                Invoke("WaitAndDestroye", 2.0f);
                            }
                            else if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Car5" || gameObject.name == "Car5(Clone)")
                            {
                                // Stop the Right to Left Car.

                                GetComponent<RightToLeftMovement>().Stop();
                                // Numbered cars, which scored in level 2, end the game in this
                                // level.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Car6" || gameObject.name == "Car6(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                
                                // Left-to-right cars end the game just as the right-to-left cars
                                // above do.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                            {
                                // Stop the Heavy Bike.

                                GetComponent<MiddleMovement>().Stop();
                                
                                // Heavy bikes, the scoring target of level 3, are a wrong target
                                // here.
                                Invoke("GameOver", 2.0f);
                            }
                               
                        }
                       
                        else if (CreateCar.Citylevel == 5)
                        {
                            BurnParticle.SetActive(true);
                            // City level 5 narrows the scoring set to Car5 and Car6.
                            ChangeMatColor();
                                                              
                            // Stop the Right to Left Car.

                            if (gameObject.name == "Car5" || gameObject.name == "Car5(Clone)")
                            {
                                // Hitting Car5(Clone) adds 20 to Score after two seconds, while
                                // hitting Car3(Clone) in the branch further down ends the game.
                                GetComponent<RightToLeftMovement>().Stop();
                               
                                Invoke("WaitAndDestroye", 2.0f);
                            }
                            else if (gameObject.name == "Car6" || gameObject.name == "Car6(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                
                                // Car6 is the only left-to-right vehicle that scores in this
                                // level.
                                Invoke("WaitAndDestroye", 2.0f);
                            }
                            else if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Bus" || gameObject.name == "Bus(Clone)")
                            {
                                // Stop the Right to Left Car.

                                GetComponent<RightToLeftMovement>().Stop();
                                // Car5 is checked in the first branch, so this list holds only the
                                // remaining right-to-left vehicles.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                
                                // Car2, Car4 and the truck end the game, leaving Car6 as the only
                                // safe left-to-right target.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                            {
                                // Stop the Heavy Bike.

                                GetComponent<MiddleMovement>().Stop();
                               
                                // Bikes also end the game in level 5.
                                Invoke("GameOver", 2.0f);
                            } 
                               
                        }
                       
                        else if (CreateCar.Citylevel == 6)
                        {
                            BurnParticle.SetActive(true);
                            ChangeMatColor();
                            // City level 6: only Car6 scores. Car5, which scored in level 5, is
                            // back in the game-over list with Car1, Car3 and the bus.
                            if (gameObject.name == "Car6" || gameObject.name == "Car6(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                
                                // The single scoring outcome of this level.
                                Invoke("WaitAndDestroye", 2.0f);
                            }
                            else if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Car5" || gameObject.name == "Car5(Clone)" || gameObject.name == "Bus" || gameObject.name == "Bus(Clone)")
                            {
                                // Stop the Right to Left Car.

                                GetComponent<RightToLeftMovement>().Stop();
                                // Every right-to-left vehicle, Car5 included, ends the game.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                               
                                // Car2, Car4 and the truck end the game here.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                            {
                                // Stop the Heavy Bike.

                                GetComponent<MiddleMovement>().Stop();
                                
                                // Heavy bikes end the game in level 6 as well.
                                Invoke("GameOver", 2.0f);
                            }
                        }
                           
                    }
                        
                    

                        else if (GameGUI.scene == "desert")
                        {
                            // Desert Level 1.

                            if (CreateCar.Desertlevel == 1)
                            {
                                // Stop the Right to Left Car.

                                if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Car5" || gameObject.name == "Car5(Clone)" || gameObject.name == "Bus" || gameObject.name == "Bus(Clone)")
                                {
                                    // The desert branch reads CreateCar.Desertlevel instead of
                                    // Citylevel but applies the same rules as the city for each
                                    // level number. Desert level 1 counts every hit and only picks
                                    // which movement component to stop.
                                    GetComponent<RightToLeftMovement>().Stop();
                                }
                                else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Car6" || gameObject.name == "Car6(Clone)" || gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)")
                                {
                                    // Stop the Left to Right Car.

                                    GetComponent<LefToRightMovement>().Stop();
                                }
                                else if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                                {
                                    // Stop the Heavy Bike.

                                    GetComponent<MiddleMovement>().Stop();
                                }

                                // As in city level 1, these run after the name checks, so even an
                                // unlisted vehicle burns here.
                                BurnParticle.SetActive(true);

                                // Recolouring after the stop means the vehicle stands still while
                                // it shows the burned texture.
                                ChangeMatColor();

                                // Every desert level 1 hit ends in WaitAndDestroye, adding 1 to
                                // CarHit and 20 to Score.
                                Invoke("WaitAndDestroye", 2.0f);
                            }

                            // Desert Level 2.

                            else if (CreateCar.Desertlevel == 2)
                            {
                                // Desert level 2 burns any hit vehicle first, as city level 2
                                // does.
                                BurnParticle.SetActive(true);
                                ChangeMatColor();
                            // Desert level 2 scores the six numbered cars and ends the game for
                            // the bus, the truck and the bikes, exactly as city level 2 does.
                            if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Car5" || gameObject.name == "Car5(Clone)")
                            {
                                // Stop the Right to Left Car.

                                GetComponent<RightToLeftMovement>().Stop();
                                // Scheduled per branch so only the listed numbered cars add to the
                                // counts.
                                Invoke("WaitAndDestroye", 2.0f);
                               
                            }
                            else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Car6" || gameObject.name == "Car6(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                // Left-to-right numbered cars score in the same way.
                                Invoke("WaitAndDestroye", 2.0f);
                               
                            }
                            else if (gameObject.name == "Bus" || gameObject.name == "Bus(Clone)" )
                            {
                                // Stop the Right to Left Car.

                                GetComponent<RightToLeftMovement>().Stop();
                                
                                // The bus ends the game two seconds after the hit.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)" )
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                
                                // The truck ends the game the same way.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                            {
                                // Stop the Heavy Bike.

                                GetComponent<MiddleMovement>().Stop();
                               
                                // Heavy bikes end the game in desert level 2.
                                Invoke("GameOver", 2.0f);
                            }
                           
                            }


                            // Desert Level 3.

                            else if (CreateCar.Desertlevel == 3)
                            {
                                // Desert level 3 mirrors city level 3, with the bikes as the only
                                // scoring target.
                                BurnParticle.SetActive(true);
                                ChangeMatColor();


                                // Bikes are tested first here; the order does not change the
                                // result because the name lists do not overlap.
                                if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                                {
                                    // Stop the Heavy Bike.

                                    GetComponent<MiddleMovement>().Stop();
                                    
                                    // A bike hit here is removed and counted after two seconds.
                                    Invoke("WaitAndDestroye", 2.0f);
                                }
                                else if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Car5" || gameObject.name == "Car5(Clone)" || gameObject.name == "Bus" || gameObject.name == "Bus(Clone)")
                                {
                                    // Stop the Right to Left Car.

                                    GetComponent<RightToLeftMovement>().Stop();
                                    // All right-to-left vehicles end the game in desert level 3.
                                    Invoke("GameOver", 2.0f);
                                }
                                else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Car6" || gameObject.name == "Car6(Clone)" || gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)")
                                {
                                    // Stop the Left to Right Car.

                                    GetComponent<LefToRightMovement>().Stop();
                                  
                                    // All left-to-right vehicles, the truck included, end the
                                    // game.
                                    Invoke("GameOver", 2.0f);
                                }
                              
                        }

                        // Desert Level 4.

                        else if (CreateCar.Desertlevel == 4)
                        {
                            BurnParticle.SetActive(true);
                            // As in city level 4, the burned look applies before the target is
                            // decided.
                            ChangeMatColor();


                            // Desert level 4: only the bus and the truck score, as in city level
                            // 4.
                            if (gameObject.name == "Bus" || gameObject.name == "Bus(Clone)")
                            {
                                // Stop the Right to Left Car.

                                GetComponent<RightToLeftMovement>().Stop();
                                
                                // The bus is removed and counted after two seconds.
                                Invoke("WaitAndDestroye", 2.0f);
                            }
                            else if (gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                               
                                // The truck is removed and counted the same way.
                                Invoke("WaitAndDestroye", 2.0f);
                            }
                            else if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Car5" || gameObject.name == "Car5(Clone)")
                            {
                                // Stop the Right to Left Car.

                                GetComponent<RightToLeftMovement>().Stop();
                                // Numbered right-to-left cars end the game.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Car6" || gameObject.name == "Car6(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                
                                // Numbered left-to-right cars end the game.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                            {
                                // Stop the Heavy Bike.

                                GetComponent<MiddleMovement>().Stop();
                               
                                // Heavy bikes end the game in desert level 4.
                                Invoke("GameOver", 2.0f);
                            } 
                               
                        }


                        // Desert Level 5.

                        else if (CreateCar.Desertlevel == 5)
                        {
                            BurnParticle.SetActive(true);
                            // Desert level 5 mirrors city level 5.
                            ChangeMatColor();
                                                              
                            // Stop the Right to Left Car.

                            if (gameObject.name == "Car5" || gameObject.name == "Car5(Clone)")
                            {
                                // Only Car5 and Car6 score in desert level 5.
                                GetComponent<RightToLeftMovement>().Stop();
                              
                                // Two seconds later this vehicle adds 20 to Score.
                                Invoke("WaitAndDestroye", 2.0f);
                            }
                            else if (gameObject.name == "Car6" || gameObject.name == "Car6(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                
                                // Car6 scores in the same way for the opposite direction.
                                Invoke("WaitAndDestroye", 2.0f);
                            }
                            else if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Bus" || gameObject.name == "Bus(Clone)")
                            {
                                // Stop the Right to Left Car.

                                GetComponent<RightToLeftMovement>().Stop();
                                // The remaining right-to-left vehicles, bus included, end the
                                // game.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                
                                // Car2, Car4 and the truck end the game.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                            {
                                // Stop the Heavy Bike.

                                GetComponent<MiddleMovement>().Stop();
                               
                                // Bikes end the game in desert level 5.
                                Invoke("GameOver", 2.0f);
                            } 
                               
                        }
                            

                        // Desert Level 6.

                        else if (CreateCar.Desertlevel == 6)
                        {
                            // Desert level 6 mirrors city level 6.
                            BurnParticle.SetActive(true);
                            ChangeMatColor();
                            // Only Car6 scores in desert level 6; Car5 now ends the game.
                            if (gameObject.name == "Car6" || gameObject.name == "Car6(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                               
                                // The one scoring outcome of this level.
                                Invoke("WaitAndDestroye", 2.0f);
                            }
                            else if (gameObject.name == "Car1" || gameObject.name == "Car1(Clone)" || gameObject.name == "Car3" || gameObject.name == "Car3(Clone)" || gameObject.name == "Car5" || gameObject.name == "Car5(Clone)" || gameObject.name == "Bus" || gameObject.name == "Bus(Clone)")
                            {
                                // Stop the Right to Left Car.

                                GetComponent<RightToLeftMovement>().Stop();
                                
                                // Right-to-left vehicles, Car5 included, end the game.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "Car2" || gameObject.name == "Car2(Clone)" || gameObject.name == "Car4" || gameObject.name == "Car4(Clone)" || gameObject.name == "Demper-truk" || gameObject.name == "Demper-truk(Clone)")
                            {
                                // Stop the Left to Right Car.

                                GetComponent<LefToRightMovement>().Stop();
                                
                                // Car2, Car4 and the truck end the game.
                                Invoke("GameOver", 2.0f);
                            }
                            else if (gameObject.name == "HeavyBike1" || gameObject.name == "HeavyBike1(Clone)" || gameObject.name == "HeavyBike2" || gameObject.name == "HeavyBike2(Clone)" || gameObject.name == "HeavyBike3" || gameObject.name == "HeavyBike3(Clone)")
                            {
                                // Stop the Heavy Bike.
                                GetComponent<MiddleMovement>().Stop();
                              
                                // Bikes end the game in desert level 6.
                                Invoke("GameOver", 2.0f);
                            }
                        }
                           
                        }
                }
            }
           
        }
    }
    /// <summary>
    /// Reached by name through Invoke two seconds after a correct hit. It adds one to CarHit and 20
    /// to Score, then removes the vehicle. It does not read GameGUI.isGameOver, so a call scheduled
    /// just before another vehicle ended the game still adds to both counts.
    /// </summary>
    void WaitAndDestroye()
    {
        // Static, so this is the running total over every vehicle handled by any HitCar.
        CarHit = CarHit + 1;
        // A fixed 20 points per correct hit; the level plays no part in the amount.
        Score = Score + 20;

        // Destroying the vehicle also removes its child objects, including BurnParticle, so the
        // fire disappears with it.
        Destroy(gameObject);
    }
    /// <summary>
    /// Reached by name through Invoke two seconds after a wrong hit. It shows an interstitial ad
    /// from the SDK started in Start, marks the game as over and removes the vehicle without
    /// touching CarHit or Score.
    /// </summary>
    void GameOver()
    {
        // Shown before the flag is set, so the ad appears even though this vehicle's collision was
        // the last one processed.
        Heyzap.HZInterstitialAd.show();
        // Setting this shared static flag makes the first guard in every HitCar's OnCollisionEnter
        // fail, so no further hits are processed until other code clears it.
        GameGUI.isGameOver = true;
        // The wrecked vehicle is removed exactly as a scoring one is, so the two outcomes differ
        // only in the counters and the flag.
        Destroy(gameObject);
    }
    /// <summary>
    /// Renderer.materials hands back this renderer's own material instances, so the burned look
    /// changes only this vehicle and not others that share the same material. Every material on the
    /// renderer is changed, not just the first, so multi-material vehicles burn all over.
    /// </summary>
    void ChangeMatColor()
    {
        foreach (Material mat in mainRenderer.materials)
        {
            // A gray tint darkens whatever main texture the shader multiplies it with.
            mat.SetColor("_Color", Color.gray);
            // A black specular colour removes shine in shaders that read this property.
            mat.SetColor("_SpecColor", Color.black);
            // Swaps in the texture Start loaded; if loading failed this is null.
            mat.SetTexture("_MainTex", BurnedTex);
        }
    }
}
