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
}
