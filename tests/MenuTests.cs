using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void Job19_MenuZombieSoundsStartOnAnyOfTheThreeClips()
    {
        Scene.Start();
        PlayerPrefs.SetInt("sound", 1);
        var sounds = Enumerable.Range(0, 100)
            .Select(i => Host.Make("menu", Vector3.zero, typeof(startMenuSound), typeof(AudioSource)).GetComponent<startMenuSound>())
            .ToArray();
        Scene.Run(3.9f);
        var playedOnce = sounds.Where(s => !s.clipOn).ToArray();
        Assert.NotEmpty(playedOnce);
        Assert.Contains(playedOnce, s => s.clip == 1);
        Assert.Contains(playedOnce, s => s.clip == 2);
        Assert.Contains(playedOnce, s => s.clip == 3);
    }
}
