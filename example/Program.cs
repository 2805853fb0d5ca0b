// The start. No engine runs here, so this does the engine's part for one level and no more: it
// saves the level as a level select would, loads the scene through the engine stand-in, builds what
// the scene file would hold, steps frames, and strikes the named vehicles as the physics would.
// Usage: dotnet run --project example -- <city|desert> <level> [coins] <vehicle to strike>...
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Level
{
    public static void Build(string scene, int level, int? coins)
    {
        PlayerPrefs.SetInt(scene == "city" ? "CityLevel" : "DesertLevel", level);
        if (coins != null)
            PlayerPrefs.SetInt("CoinsValT", coins.Value);
        // Prefabs are assets: made before the scene loads, they stay out of it.
        var rightToLeft = new[] { "Car1", "Car3", "Car5", "Bus" }.Select(Vehicle<RightToLeftMovement>).ToArray();
        var leftToRight = new[] { "Car2", "Car4", "Car6", "Demper-truk" }.Select(Vehicle<LefToRightMovement>).ToArray();
        var bikes = new[] { "HeavyBike1", "HeavyBike2", "HeavyBike3" }.Select(Vehicle<MiddleMovement>).ToArray();

        Application.LoadLevel(scene);
        new GameObject("GameGUI").AddComponent<GameGUI>();
        // Cars from (300, 0, 80) drive point1 to point3, cars from (420, 0, 2900) point4 to point6,
        // bikes from (360, 0, 80) point7 to point9.
        var points = new[] { (300, 600), (300, 1800), (300, 2900), (420, 2400), (420, 1200), (420, 80), (360, 600), (360, 1800), (360, 2900) };
        for (int i = 0; i < points.Length; i++)
            new GameObject("point" + (i + 1)).transform.position = new Vector3(points[i].Item1, 0, points[i].Item2);
        var createCar = new GameObject("CreateCar").AddComponent<CreateCar>();
        createCar.RtoL_Car = rightToLeft;
        createCar.LtoR_Car = leftToRight;
        createCar.Middle_Bike = bikes;
        new GameObject("Main Camera").AddComponent<weldazo.CameraWireframe>().doEffect = true;
        var coinLabel = new GameObject("Coins");
        coinLabel.AddComponent<UILabel>();
        coinLabel.AddComponent<coinAmountT>();
    }

    /// <summary>A vehicle prefab: its movement, HitCar, a Renderer with one material and a BurnParticle child.</summary>
    public static GameObject Vehicle<T>(string name) where T : Component, new()
    {
        var vehicle = new GameObject(name);
        vehicle.AddComponent<T>();
        var hitCar = vehicle.AddComponent<HitCar>();
        hitCar.mainRenderer = vehicle.AddComponent<Renderer>();
        hitCar.mainRenderer.sharedMaterials = new[] { new Material { name = "Paint" } };
        new GameObject("BurnParticle").transform.SetParent(vehicle.transform);
        return vehicle;
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        int coins = 0;
        bool coinsGiven = args.Length > 2 && int.TryParse(args[2], out coins);
        var toStrike = new Queue<string>(args.Skip(coinsGiven ? 3 : 2));
        Level.Build(args[0], int.Parse(args[1]), coinsGiven ? coins : null);

        var inScene = new HitCar[0];
        var struck = new List<HitCar>();
        float end = 300;
        while (Time.time < end && !GameGUI.isGameOver)
        {
            Engine.Step(0.02f);
            var now = UnityEngine.Object.FindObjectsOfType<HitCar>();
            foreach (var car in now.Except(inScene))
                Console.WriteLine($"{Time.time,7:0.00}s spawned {car.gameObject.name}");
            foreach (var car in inScene.Except(now))
                Console.WriteLine($"{Time.time,7:0.00}s removed {car.gameObject.name}");
            // A vehicle can be struck from its second frame on, once Start has run.
            var target = now.Intersect(inScene).Except(struck).FirstOrDefault(c => toStrike.Count > 0 && c.gameObject.name.Replace("(Clone)", "") == toStrike.Peek());
            inScene = now;
            if (target == null)
                continue;
            toStrike.Dequeue();
            struck.Add(target);
            target.gameObject.SendMessage("OnCollisionEnter", new Collision());
            bool burning = target.transform.FindChild("BurnParticle").gameObject.activeSelf;
            Console.WriteLine($"{Time.time,7:0.00}s struck {target.gameObject.name}, burning: {burning}");
            if (toStrike.Count == 0)
                end = Time.time + 3;
        }

        var camera = GameObject.Find("Main Camera");
        camera.SendMessage("OnPreRender");
        bool wireframeInRender = GL.wireframe;
        camera.SendMessage("OnPostRender");
        Console.WriteLine($"CarHit {HitCar.CarHit}, Score {HitCar.Score}, game over: {GameGUI.isGameOver}");
        Console.WriteLine($"coin label: {GameObject.Find("Coins").GetComponent<UILabel>().text}");
        Console.WriteLine($"wireframe during the render: {wireframeInRender}, after it: {GL.wireframe}");
    }
}
