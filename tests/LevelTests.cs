using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void Job7_LevelIsWonOnceTheLastZombieIsHitAndTheStarLeaves()
    {
        var scene = Scene.Level();
        var zombie = scene.Zombie(new Vector3(3, 0, 1));
        Engine.Frame();
        var star = scene.Throw(zombie.transform.position);
        zombie.SendMessage("OnCollisionEnter", new Collision(star));
        Scene.Run(0.5f);
        Assert.False(scene.config.levelComplete);
        scene.zone.SendMessage("OnTriggerEnter", star.collider);
        Scene.Run(1);
        Assert.True(scene.config.levelComplete && scene.config.win);
        Assert.Equal(3, PlayerPrefs.GetInt("score6"));
        Assert.Equal(1, PlayerPrefs.GetInt("unlocked6"));
    }

    [Fact]
    public void Job3_TapLeftOfTheNinjaJumpsToItsZThenSlidesOntoTheNearestWaypoint()
    {
        var scene = Scene.Level();
        scene.ninja.AddComponent<wayPoint>();
        Assert.Contains("waypoint0", Scene.Output(Engine.Frame));
        Scene.Click(new Vector3(-3, 0, 1.2f));
        Assert.Equal(1.2f, scene.ninja.transform.position.z, 2);
        Scene.Run(1);
        Assert.Equal(new Vector3(-1.25f, 0, 0), scene.ninja.transform.position);
        Scene.Run(0.2f);
        Scene.Click(new Vector3(-3, 0, 3.5f));
        Scene.Run(1);
        Assert.Equal(new Vector3(-1.25f, 0, 0), scene.ninja.transform.position);
    }

    // Throws every star and lets each leave through the respawn zone; the first one hits `first`.
    static void SpendStars(LevelScene scene, GameObject first)
    {
        for (var i = 0; i < 3; i++)
        {
            var star = scene.Throw(new Vector3(3, 0, 1));
            if (i == 0) first.SendMessage("OnCollisionEnter", new Collision(star));
            scene.zone.SendMessage("OnTriggerEnter", star.collider);
            Engine.Frame();
        }
    }

    [Fact]
    public void Job10_DoorButtonWaitIsCountedDownSoALostLevelEnds()
    {
        var scene = Scene.Level();
        scene.Zombie(new Vector3(3, 0, 1));
        var door = Host.Make("button", new Vector3(2, 0, 3), typeof(button_door), typeof(Animation));
        door.GetComponent<button_door>().otherTrap = Host.Make("trap", new Vector3(2, 0, 4), typeof(Animation));
        Engine.Frame();
        SpendStars(scene, door);
        Assert.Equal(4f, scene.config.mixerCount);
        Assert.True(door.animation.IsPlaying("hit"));
        Scene.Run(3.5f);
        Assert.False(scene.config.levelComplete);
        Scene.Run(1);
        Assert.True(scene.config.levelComplete);
        Assert.False(scene.config.win);
    }
}
