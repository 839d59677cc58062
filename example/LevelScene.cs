using System;
using UnityEngine;

// The host's part that a scene file holds in Unity: objects made from the game's own components,
// named and tagged as the scripts look them up, with their inspector fields set.
public static class Host
{
    // The game's camera: top-down, orthographic, 960x640 pixels, 5 units from the centre to the top
    // edge, so one unit is 64 pixels.
    public static Camera MainCamera()
    {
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

    // The screen point at which the main camera shows a point of the ground plane.
    public static Vector3 ScreenPoint(Vector3 world) => new Vector3(480 + world.x * 64, 320 + world.z * 64, 0);
}

// A level scene: "level", the ninja (a copy of its prefab, with its "launcher" under it) with the
// pause button that it reads, a star prefab, the star depot with its GUI star prefab, the end
// panel, the gold stars, waypoints and a respawn zone that brings back the ninja prefab.
public sealed class LevelScene
{
    public readonly GameObject level, ninja, star, depot, zone;
    public readonly levelConfig config;

    public LevelScene(int index)
    {
        Application.LoadLevel(index);
        Engine.Frame();
        Host.MainCamera();
        level = Host.Make("level", Vector3.zero, typeof(levelConfig), typeof(winLevel), typeof(AudioSource));
        config = level.GetComponent<levelConfig>();
        var win = level.GetComponent<winLevel>();
        win.soundWin1 = new AudioClip { name = "win1" };
        win.soundWin2 = new AudioClip { name = "win2" };
        win.soundLose = new AudioClip { name = "lose" };
        var pause = Host.Make("pause", new Vector3(6, 0, 4), typeof(pause), typeof(Collider));
        pause.GetComponent<pause>().other = Host.Make("pausePanel", new Vector3(0, 0, 20), typeof(guiCPause));
        star = Host.Prefab("star", "star", typeof(rotate), typeof(rotateStar), typeof(Rigidbody), typeof(Collider));
        star.GetComponent<rotate>().otherObject = star;
        star.transform.localScale = Vector3.one * 0.5f;
        var ninjaPrefab = Host.Prefab("ninja", "Player", typeof(shootStar), typeof(tapToMove),
            typeof(respawnNinjaPoint), typeof(Rigidbody), typeof(Collider), typeof(Animation), typeof(AudioSource));
        Host.Make("launcher", Vector3.zero).transform.parent = ninjaPrefab.transform;
        ninjaPrefab.GetComponent<shootStar>().bulletPrefab = star.transform;
        ninjaPrefab.GetComponent<shootStar>().ninja = ninjaPrefab;
        ninjaPrefab.GetComponent<tapToMove>().other = pause;
        ninja = (GameObject)UnityEngine.Object.Instantiate(ninjaPrefab, new Vector3(-1.25f, 0, 0), Quaternion.identity);
        depot = Host.Make("guiStarDepot", new Vector3(-4, 2, 3.88f), typeof(guiCStarDepot), typeof(starDepot));
        depot.GetComponent<starDepot>().starPrefab = Host.Prefab("guiStar", "guiStar", typeof(guiStar));
        Host.Make("guiComplete", new Vector3(0, 1, 10), typeof(guiC));
        for (var i = 1; i <= 3; i++)
        {
            var gold = Host.Make("goldStar" + i, new Vector3(i, 1, 10), typeof(guiCVictoryStars), typeof(victoryStars),
                typeof(Animation), typeof(ParticleSystem));
            gold.GetComponent<guiCVictoryStars>().otherPlay = gold;
            gold.GetComponent<victoryStars>().other = gold;
        }
        foreach (var z in new[] { -2f, 0f, 2.5f })
            Host.Make("waypoint" + z, new Vector3(-1.25f, 0, z), typeof(Rigidbody)).tag = "waypoint";
        zone = Host.Make("respawnZone", new Vector3(0, 0, -20), typeof(respawnZone), typeof(Collider));
        zone.GetComponent<respawnZone>().spawnObject = ninjaPrefab.transform;
    }

    public GameObject Zombie(Vector3 position)
    {
        var zombie = Host.Make("zombie", position, typeof(zombieConfig), typeof(zombieWalkHorizontal), typeof(Collider));
        zombie.GetComponent<zombieWalkHorizontal>().cloudFX = Host.Prefab("cloud", "Untagged");
        return zombie;
    }

    // A tap toward a point, as the player makes it; returns the star thrown, or null.
    public GameObject Throw(Vector3 toward)
    {
        Engine.MouseDown(Host.ScreenPoint(toward));
        Engine.Frame();
        Engine.MouseUp();
        Engine.Frame();
        return GameObject.FindWithTag("star");
    }
}
