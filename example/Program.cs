using System;
using UnityEngine;

// The start: plays level 6 as the engine would. It builds the scene, taps toward each zombie in
// turn and sends the contacts that physics would send, until the level is complete.
public static class Program
{
    public static void Main()
    {
        PlayerPrefs.SetInt("sound", 1);
        var scene = new LevelScene(6);
        var zombies = new[] { scene.Zombie(new Vector3(4, 0, 1.5f)), scene.Zombie(new Vector3(4, 0, -1.5f)) };
        foreach (var zombie in zombies)
        {
            zombie.GetComponent<zombieWalkHorizontal>().moveRight = false;
            zombie.GetComponent<zombieWalkHorizontal>().speed = 0.4f;
        }
        Engine.Frame();
        foreach (var zombie in zombies)
        {
            var star = scene.Throw(zombie.transform.position);
            for (var frame = 0; star && frame < 1200; frame++)
            {
                Engine.Frame();
                SendContacts(scene, star, zombies);
            }
        }
        for (var frame = 0; frame < 600 && !scene.config.levelComplete; frame++) Engine.Frame();
        for (var frame = 0; frame < 60; frame++) Engine.Frame();
        Console.WriteLine("level " + Application.loadedLevel + ": " + (scene.config.win ? "won" : "lost")
            + ", stars left " + scene.config.stars
            + ", score6 " + PlayerPrefs.GetInt("score6") + ", unlocked6 " + PlayerPrefs.GetInt("unlocked6"));
    }

    // A star touching a zombie's box collides with it; a star out of the camera's view enters the
    // respawn zone.
    static void SendContacts(LevelScene scene, GameObject star, GameObject[] zombies)
    {
        if (!star) return;
        var at = star.transform.position;
        foreach (var zombie in zombies)
            if (zombie && Math.Abs(at.x - zombie.transform.position.x) < 0.75f && Math.Abs(at.z - zombie.transform.position.z) < 0.75f)
                zombie.SendMessage("OnCollisionEnter", new Collision(star));
        if (Math.Abs(at.x) > 7.5f || Math.Abs(at.z) > 5f)
            scene.zone.SendMessage("OnTriggerEnter", star.collider);
    }
}
