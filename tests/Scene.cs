using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The one way the tests build a scene, as the game's scenes hold it, and play it through the engine.
static class Scene
{
    // A fresh player in scene `index` with the game's camera: top-down, orthographic, 960x640 pixels,
    // 5 units from the centre to the top edge, so one unit is 64 pixels.
    public static Camera Start(int index = 0)
    {
        Engine.Reset();
        Application.LoadLevel(index);
        Engine.Frame();
        var camera = Make("Main Camera", new Vector3(0, 10, 0), typeof(Camera), typeof(AudioListener)).camera;
        camera.tag = "MainCamera";
        camera.transform.rotation = Quaternion.Euler(90, 0, 0);
        camera.orthographic = true;
        return camera;
    }

    public static GameObject Make(string name, Vector3 position, params Type[] components)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.position = position;
        foreach (var type in components) gameObject.AddComponent(type);
        return gameObject;
    }

    // A prefab is held out of the scene.
    public static GameObject Prefab(string name, string tag, params Type[] components)
    {
        var prefab = Make(name, Vector3.zero, components);
        prefab.tag = tag;
        prefab.SetActive(false);
        return prefab;
    }

    public static void Run(float seconds)
    {
        for (var i = 0; i < Math.Round(seconds * 60); i++) Engine.Frame();
    }

    // A press and release on the point of the ground plane that the camera shows there, one frame apart.
    public static void Click(Vector3 world)
    {
        Engine.MouseDown(new Vector3(480 + world.x * 64, 320 + world.z * 64, 0));
        Engine.Frame();
        Engine.MouseUp();
    }

    // What the game writes to standard output while it runs.
    public static string Output(Action run)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            run();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}

// A level scene (index 6) as the game's levels hold it: "level", "launcher", the ninja with its pause
// button, a star prefab, the star depot, the end panel and gold stars, waypoints and a respawn zone.
sealed class Level
{
    public readonly GameObject level, ninja, star, depot, zone;
    public readonly levelConfig config;

    public Level()
    {
        Scene.Start(6);
        level = Scene.Make("level", Vector3.zero, typeof(levelConfig), typeof(winLevel), typeof(AudioSource));
        config = level.GetComponent<levelConfig>();
        Scene.Make("launcher", new Vector3(-1.25f, 0, 0));
        var pause = Scene.Make("pause", new Vector3(6, 0, 4), typeof(pause), typeof(Collider));
        pause.GetComponent<pause>().other = Scene.Make("pausePanel", new Vector3(0, 0, 20), typeof(guiCPause));
        star = Scene.Prefab("star", "star", typeof(rotate), typeof(rotateStar), typeof(Rigidbody), typeof(Collider));
        star.GetComponent<rotate>().otherObject = star;
        star.transform.localScale = Vector3.one * 0.5f;
        ninja = Scene.Make("ninja", new Vector3(-1.25f, 0, 0), typeof(shootStar), typeof(tapToMove),
            typeof(respawnNinjaPoint), typeof(Rigidbody), typeof(Collider), typeof(Animation), typeof(AudioSource));
        ninja.tag = "Player";
        ninja.GetComponent<shootStar>().bulletPrefab = star.transform;
        ninja.GetComponent<shootStar>().ninja = ninja;
        ninja.GetComponent<tapToMove>().other = pause;
        depot = Scene.Make("guiStarDepot", new Vector3(-4, 2, 3.88f), typeof(guiCStarDepot), typeof(starDepot));
        depot.GetComponent<starDepot>().starPrefab = Scene.Prefab("guiStar", "guiStar", typeof(guiStar));
        Scene.Make("guiComplete", new Vector3(0, 1, 10), typeof(guiC));
        for (var i = 1; i <= 3; i++)
        {
            var gold = Scene.Make("goldStar" + i, new Vector3(i, 1, 10), typeof(guiCVictoryStars), typeof(victoryStars),
                typeof(Animation), typeof(ParticleSystem));
            gold.GetComponent<guiCVictoryStars>().otherPlay = gold;
            gold.GetComponent<victoryStars>().other = gold;
        }
        foreach (var z in new[] { -2f, 0f, 2.5f }) Scene.Make("waypoint" + z, new Vector3(-1.25f, 0, z), typeof(Rigidbody)).tag = "waypoint";
        zone = Scene.Make("respawnZone", new Vector3(0, 0, -20), typeof(respawnZone), typeof(Collider));
    }

    public GameObject Zombie(Vector3 position)
    {
        var zombie = Scene.Make("zombie", position, typeof(zombieConfig), typeof(zombieWalkHorizontal), typeof(Collider));
        zombie.GetComponent<zombieWalkHorizontal>().cloudFX = Scene.Prefab("cloud", "Untagged");
        return zombie;
    }

    // A tap toward a point; returns the star thrown, or null.
    public GameObject Throw(Vector3 toward)
    {
        Scene.Click(toward);
        Engine.Frame();
        return GameObject.FindWithTag("star");
    }
}
