using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// How the tests play a scene: built the way the example builds it (Host, LevelScene), run through
// the engine.
static class Scene
{
    // A fresh player in scene `index`, with the game's main camera.
    public static Camera Start(int index = 0)
    {
        Engine.Reset();
        Application.LoadLevel(index);
        Engine.Frame();
        return Host.MainCamera();
    }

    // A fresh player in level 6.
    public static LevelScene Level()
    {
        Engine.Reset();
        return new LevelScene(6);
    }

    // Level 6 under way: one frame run, with a zombie left so that it is not won at once.
    public static LevelScene LevelUnderWay()
    {
        var scene = Level();
        scene.Zombie(new Vector3(3, 0, 1));
        Engine.Frame();
        return scene;
    }

    public static void Run(float seconds)
    {
        for (var i = 0; i < Math.Round(seconds * 60); i++) Engine.Frame();
    }

    // A press and release on a point of the ground plane, one frame apart.
    public static void Click(Vector3 world)
    {
        Engine.MouseDown(Host.ScreenPoint(world));
        Engine.Frame();
        Engine.MouseUp();
    }

    // Equal to 3 decimals: positions and velocities come through float math and screen points.
    public static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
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
