using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads a level as the start does and steps the engine stand-in's frames through the
/// scripts.
/// </summary>
public class GameTests
{
    const float Frame = 0.02f;

    public GameTests()
    {
        // Level.Build leaves these flags alone, so a game over set by one test would otherwise
        // carry into the next.
        GameGUI.isPause = GameGUI.isGameOver = GameGUI.isLevelComplete = false;
    }

    static void Run(float seconds)
    {
        // The count is rounded, not truncated, because seconds / Frame in float can fall just
        // below a whole number; rounding makes 2.1 seconds exactly 105 frames.
        for (int i = 0; i < (int)System.Math.Round(seconds / Frame); i++)
            Engine.Step(Frame);
    }

    /// <summary>0 pauses the game, 1 ends it, 2 completes the level; any other value leaves play running.</summary>
    static void Halt(int state)
    {
        // Exactly one flag is true for 0, 1 or 2, and any other value, such as the -1 of the
        // forest case, clears all three.
        GameGUI.isPause = state == 0;
        GameGUI.isGameOver = state == 1;
        GameGUI.isLevelComplete = state == 2;
    }

    /// <summary>
    /// A vehicle that has been destroyed stays readable as an object (its position can still be
    /// checked) but no longer counts here, because only the scene's active HitCar components are
    /// searched.
    /// </summary>
    static bool InScene(GameObject vehicle) => Object.FindObjectsOfType<HitCar>().Any(c => c.gameObject == vehicle);

    /// <summary>
    /// Reads the child's own flag; FindChild gives null, so this throws, for a vehicle built
    /// without a BurnParticle child.
    /// </summary>
    static bool Burning(GameObject vehicle) => vehicle.transform.FindChild("BurnParticle").gameObject.activeSelf;

    /// <summary>Puts a copy of the level's prefab into the scene, as CreateCar does, and runs its Start.</summary>
    static GameObject Place(string name, float x = 300, float z = 80)
    {
        var createCar = GameObject.Find("CreateCar").GetComponent<CreateCar>();
        // Takes the first prefab of that name across the three arrays; First throws if no prefab
        // has it.
        var prefab = createCar.RtoL_Car.Concat(createCar.LtoR_Car).Concat(createCar.Middle_Bike).First(p => p.name == name);
        var vehicle = (GameObject)Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity);
        // One step runs Start on the copy, after which it can be struck or driven. Every other
        // behaviour also steps once.
        Engine.Step(Frame);
        return vehicle;
    }

    /// <summary>The names of the vehicles spawned until there are count of them.</summary>
    static string Spawned(int count)
    {
        var spawned = new List<HitCar>();
        while (spawned.Count < count)
        {
            Engine.Step(Frame);
            // Except skips vehicles already listed, so each is counted once, in spawn order, even
            // if it is removed before the loop ends.
            spawned.AddRange(Object.FindObjectsOfType<HitCar>().Except(spawned));
        }
        // Strips the suffix that Instantiate adds, so "Car3(Clone)" compares as "Car3".
        return string.Join(" ", spawned.Select(c => c.gameObject.name.Replace("(Clone)", "")));
    }

    [Fact]
    public void Spawning_the_first_vehicle_comes_after_four_seconds_at_its_spawn_point()
    {
        Level.Build("city", 2, null);
        var start = Time.time;
        Assert.Equal("Car3", Spawned(1));
        // Spawns are seen only at whole steps, so two frames of slack are allowed past the
        // 4-second mark.
        Assert.InRange(Time.time - start, 4f, 4f + 2 * Frame);
        var first = Object.FindObjectsOfType<HitCar>().Single().transform.position;
        Assert.Equal((300f, 0f, 80f), (first.x, first.y, first.z));
    }

    [Theory]
    [InlineData(2, 5, "Car3 Demper-truk HeavyBike1 Car4 Bus HeavyBike2 Car1 Car2 HeavyBike3 Car5 Car6 Car3")]
    [InlineData(5, 3, "Car3 Demper-truk HeavyBike1 Car4 Bus HeavyBike2 Car1 Car2 HeavyBike3 Car5 Car6 Car3")]
    [InlineData(4, 5, "Car5 Car4 Demper-truk HeavyBike1 Bus HeavyBike2 Car6 Car3 Car5")]
    public void Spawning_follows_the_early_pattern_unless_both_saved_stages_are_above_3(int city, int desert, string pattern)
    {
        // Set explicitly because PlayerPrefs outlive each test. Only the 4/5 row has both stages
        // above 3 and gets the other pattern.
        PlayerPrefs.SetInt("DesertLevel", desert);
        Level.Build("city", city, null);
        Assert.Equal(pattern, Spawned(pattern.Split(' ').Length));
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    public void Spawning_waits_while_paused_after_game_over_or_after_level_complete(int state)
    {
        Level.Build("city", 2, null);
        Halt(state);
        // Ten seconds is well past the 4-second first spawn, so an empty scene shows that spawning
        // waited.
        Run(10);
        Assert.Empty(Object.FindObjectsOfType<HitCar>());
    }

    [Theory]
    [InlineData("Car1", 2, 60, 300, 80, 300, 2900)]
    [InlineData("Car1", 3, 70, 300, 80, 300, 2900)]
    [InlineData("Car2", 1, 60, 420, 2900, 420, 80)]
    [InlineData("Car2", 4, 70, 420, 2900, 420, 80)]
    [InlineData("HeavyBike1", 5, 60, 360, 80, 360, 2900)]
    public void Driving_at_the_level_speed_to_the_last_waypoint_removes_the_vehicle(string name, int level, float speed, float x, float z, float lastX, float lastZ)
    {
        PlayerPrefs.SetInt("DesertLevel", level);
        Level.Build("city", level, null);
        var vehicle = Place(name, x, z);
        var start = vehicle.transform.position.z;
        Run(1);
        // One second is 50 frames. At level 2, Car1 should cover 60 units of z, within 0.1.
        Assert.InRange(System.Math.Abs(vehicle.transform.position.z - start), speed - 0.1f, speed + 0.1f);
        // Car1 runs from z 80 to 2900, 2820 units, which takes 47 seconds at 60 per second, so 61
        // seconds in total is enough to reach the last waypoint. The removed vehicle is then
        // expected within 3 units of it.
        Run(60);
        Assert.False(InScene(vehicle));
        var last = vehicle.transform.position;
        Assert.InRange(last.x, lastX - 3, lastX + 3);
        Assert.InRange(last.z, lastZ - 3, lastZ + 3);
    }

    [Theory]
    [InlineData("Car1")]
    [InlineData("Car2")]
    [InlineData("HeavyBike1")]
    public void Driving_stops_where_the_vehicle_is_after_Stop(string name)
    {
        Level.Build("city", 2, null);
        var vehicle = Place(name, 390, 1500);
        Run(1);
        vehicle.SendMessage("Stop");
        var stopped = vehicle.transform.position;
        Run(1);
        // Exact equality: after Stop, no further frame may move the vehicle at all.
        Assert.Equal(stopped, vehicle.transform.position);
    }

    [Fact]
    public void Striking_at_city_level_2_burns_and_scores_a_car_and_ends_the_game_on_the_bus()
    {
        Level.Build("city", 2, null);
        var car = Place("Car1");
        var bus = Place("Bus");
        int carHit = HitCar.CarHit, score = HitCar.Score;

        car.SendMessage("OnCollisionEnter", new Collision());
        Assert.True(Burning(car));
        var paint = car.GetComponent<Renderer>().materials[0];
        Assert.Equal(Color.gray, paint.GetColor("_Color"));
        // Resources.Load names the texture after its path only when a ScorchedEarth file sits in
        // the Resources folder beside the test build; otherwise it gives null and this line
        // throws.
        Assert.Equal("ScorchedEarth", paint.GetTexture("_MainTex").name);
        Run(1.9f);
        Assert.True(InScene(car));
        // 1.9 and then 0.2 seconds bracket the removal at about two seconds after the strike.
        Run(0.2f);
        Assert.False(InScene(car));
        Assert.Equal((carHit + 1, score + 20), (HitCar.CarHit, HitCar.Score));

        bus.SendMessage("OnCollisionEnter", new Collision());
        Run(1.9f);
        Assert.False(GameGUI.isGameOver);
        Run(0.2f);
        Assert.True(GameGUI.isGameOver);
        Assert.False(InScene(bus));
        // The bus at city level 2 adds nothing, so the score still stands at the car's +20.
        Assert.Equal(score + 20, HitCar.Score);
    }

    [Theory]
    [InlineData("city", 1, "Bus", true)]
    [InlineData("city", 1, "Demper-truk", true)]
    [InlineData("city", 1, "HeavyBike3", true)]
    [InlineData("city", 2, "Car6", true)]
    [InlineData("city", 2, "HeavyBike1", false)]
    [InlineData("city", 3, "HeavyBike2", true)]
    [InlineData("city", 3, "Car1", false)]
    [InlineData("city", 4, "Demper-truk", true)]
    [InlineData("city", 4, "Car4", false)]
    [InlineData("city", 5, "Car5", true)]
    [InlineData("city", 5, "Bus", false)]
    [InlineData("city", 6, "Car6", true)]
    [InlineData("city", 6, "Car5", false)]
    [InlineData("desert", 1, "Bus", true)]
    [InlineData("desert", 1, "Car2", true)]
    [InlineData("desert", 1, "HeavyBike1", true)]
    [InlineData("desert", 2, "Car1", true)]
    [InlineData("desert", 2, "Demper-truk", false)]
    [InlineData("desert", 3, "HeavyBike3", true)]
    [InlineData("desert", 3, "Car2", false)]
    [InlineData("desert", 4, "Bus", true)]
    [InlineData("desert", 4, "HeavyBike2", false)]
    [InlineData("desert", 5, "Car6", true)]
    [InlineData("desert", 5, "Car4", false)]
    [InlineData("desert", 6, "Car6", true)]
    [InlineData("desert", 6, "Car3", false)]
    public void Striking_scores_a_target_and_ends_the_game_on_any_other_listed_vehicle(string scene, int level, string name, bool target)
    {
        Level.Build(scene, level, null);
        var vehicle = Place(name);
        int score = HitCar.Score;
        vehicle.SendMessage("OnCollisionEnter", new Collision());
        Assert.True(Burning(vehicle));
        Run(2.1f);
        Assert.False(InScene(vehicle));
        // A target row expects +20 with play going on; a false row expects no score and a game
        // over.
        Assert.Equal(target ? score + 20 : score, HitCar.Score);
        Assert.Equal(!target, GameGUI.isGameOver);
    }

    [Fact]
    public void Striking_an_unlisted_vehicle_at_level_2_burns_it_without_scoring_or_removing_it()
    {
        Level.Build("city", 2, null);
        // Level.Vehicle leaves the prefab itself as a live root of the scene, so it needs no
        // Instantiate. Truck9 is on no level's list.
        var truck = Level.Vehicle<RightToLeftMovement>("Truck9");
        Engine.Step(Frame);
        int score = HitCar.Score;
        truck.SendMessage("OnCollisionEnter", new Collision());
        // Three seconds is past the two-second removal that listed vehicles show.
        Run(3);
        Assert.True(Burning(truck));
        Assert.True(InScene(truck));
        Assert.Equal(score, HitCar.Score);
        Assert.False(GameGUI.isGameOver);
    }

    [Theory]
    [InlineData("city", 0)]
    [InlineData("city", 1)]
    [InlineData("city", 2)]
    [InlineData("forest", -1)]
    public void Striking_does_nothing_while_paused_after_game_over_or_level_complete_or_outside_city_and_desert(string scene, int state)
    {
        // Level.Build stores level 1 under DesertLevel for forest, since any name but city counts
        // as desert there.
        Level.Build(scene, 1, null);
        var car = Place("Car1");
        Halt(state);
        int score = HitCar.Score;
        car.SendMessage("OnCollisionEnter", new Collision());
        Run(2.1f);
        Assert.False(Burning(car));
        Assert.True(InScene(car));
        Assert.Equal(score, HitCar.Score);
    }

    [Fact]
    public void The_coin_label_shows_the_saved_coin_count()
    {
        Level.Build("city", 1, 150);
        // One step lets coinAmountT write the saved 150 into the label.
        Engine.Step(Frame);
        Assert.Equal("150", GameObject.Find("Coins").GetComponent<UILabel>().text);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void The_wireframe_camera_draws_wireframe_for_its_own_render_only_when_doEffect_is_set(bool doEffect)
    {
        Level.Build("city", 1, null);
        var camera = GameObject.Find("Main Camera");
        camera.GetComponent<weldazo.CameraWireframe>().doEffect = doEffect;
        camera.SendMessage("OnPreRender");
        Assert.Equal(doEffect, GL.wireframe);
        camera.SendMessage("OnPostRender");
        // OnPostRender clears the flag in both cases, so wireframe never outlasts the camera's own
        // render.
        Assert.False(GL.wireframe);
    }
}
