/*
 * Drives the game's menu scripts through the engine test host: each test starts a scene with
 * Scene.Start, builds objects with Host.Make, runs frames or seconds, then checks the loaded
 * level, PlayerPrefs keys, renderers, audio or printed output. Navigate is the shared helper for
 * scene-changing buttons. It reads Application.loadedLevel just before and just after a script's
 * wait ends, so a pair like (1, 3) means the script left scene 1 for scene 3 only once its delay
 * had passed. The PlayerPrefs keys "unlocked" plus a number, "sound", "music", "firstRun" and
 * "score" plus a level are the state the scripts share.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Menus and settings, played through the engine.
public class MenuTests
{
    // A menu scene at `index` with one button carrying `script`, clicked unless `click` is false; the
    // scene loaded just before the button's wait ends and just after.
    static (int before, int after) Navigate(Type script, int index, float wait, Action<Component> set = null, bool click = true)
    {
        Scene.Start(index);
        // The button sits at (2, 0, 0) on the ground plane so that Scene.Click can press that
        // point; the Collider is added alongside the script under test.
        var button = Host.Make("button", new Vector3(2, 0, 0), script, typeof(Animation), typeof(Collider), typeof(Renderer));
        // Settings go in before the first Engine.Frame, so the script already has them on its
        // first frame.
        set?.Invoke(button.GetComponent(script));
        Engine.Frame();
        if (click) Scene.Click(button.transform.position);
        // Scene.Run rounds seconds times 60 to whole frames: with a 0.5 s wait this runs 27
        // frames, the 0.1 s run below adds 6 more, and the two reads straddle the wait by 0.05 s
        // each side.
        Scene.Run(wait - 0.05f);
        var before = Application.loadedLevel;
        Scene.Run(0.1f);
        return (before, Application.loadedLevel);
    }

    [Fact]
    public void EachNavigatorLoadsItsSceneAfterItsWait()
    {
        // splashScreen needs no click: it moves from scene 0 to scene 1 once 1.5 s have passed.
        Assert.Equal((0, 1), Navigate(typeof(splashScreen), 0, 1.5f, click: false));
        Assert.Equal((1, 3), Navigate(typeof(startButton), 1, 0.5f, c => ((startButton)c).level = 3));
        Assert.Equal((6, 2), Navigate(typeof(back), 6, 0.5f, c => ((back)c).level = 2));
        Assert.Equal((6, 6), Navigate(typeof(reloadCurrentLevel), 6, 0.5f));
        // After the reload the button built in scene 6 is gone, which shows the scene was loaded
        // again rather than left in place.
        Assert.Null(GameObject.Find("button"));
        Assert.Equal((6, 7), Navigate(typeof(nextLevel), 6, 0.5f, c => ((nextLevel)c).otherObject = c.gameObject));
        Assert.Equal((6, 2), Navigate(typeof(levelSelect), 6, 0.5f));
        // loadLevel with level 7 is opened by the key "unlocked6", one below its level; without it
        // the same click stays put, as the next test shows.
        Assert.Equal((2, 7), Navigate(typeof(loadLevel), 2, 0.5f, c => { ((loadLevel)c).level = 7; PlayerPrefs.SetInt("unlocked6", 1); }));
        Assert.Equal((1, 3), Navigate(typeof(world_select_button), 1, 0.6f, c => ((world_select_button)c).level = 3));
        // worldLocked in scene 2 opens scene 3 once "unlocked26" is set.
        Assert.Equal((2, 3), Navigate(typeof(worldLocked), 2, 0.6f, c => PlayerPrefs.SetInt("unlocked26", 1)));
        // storyEndNext leaves scene 40 for scene 7 after 6 s with no click.
        Assert.Equal((40, 7), Navigate(typeof(storyEndNext), 40, 6, click: false));
    }

    [Fact]
    public void AClickOnALockedLevelOrWorldLoadsNothing_Level1AndOverRideOpenThem()
    {
        Assert.Equal((2, 2), Navigate(typeof(loadLevel), 2, 0.5f, c => ((loadLevel)c).level = 7));
        Assert.Equal((2, 2), Navigate(typeof(worldLocked), 2, 0.6f));
        // level1 loads scene 1 even though no unlock key is set.
        Assert.Equal((2, 1), Navigate(typeof(loadLevel), 2, 0.5f, c => ((loadLevel)c).level1 = true));
        // overRide with levelUnlocked 1 opens the world without the "unlocked26" key; the tuple
        // assignment sets both fields.
        Assert.Equal((2, 3), Navigate(typeof(worldLocked), 2, 0.6f, c => (((worldLocked)c).overRide, ((worldLocked)c).levelUnlocked) = (true, 1)));
    }

    [Fact]
    public void NextLevelShowsOnlyOnceTheLevelIsUnlocked()
    {
        Scene.Start(6);
        var next = Host.Make("next", Vector3.zero, typeof(nextLevel), typeof(Renderer));
        next.GetComponent<nextLevel>().otherObject = next;
        Scene.Run(0.1f);
        // With "unlocked6" unset, the renderer stays off for the first 0.1 s.
        Assert.False(next.renderer.enabled);
        PlayerPrefs.SetInt("unlocked6", 1);
        // One more frame is enough to show it, so the unlock is seen after start-up and not only
        // on the first frame.
        Engine.Frame();
        Assert.True(next.renderer.enabled);
    }

    [Theory]
    [InlineData(26, 2)]
    [InlineData(28, 3)]
    [InlineData(70, 4)]
    [InlineData(27, 27)]
    public void LevelSelectGoesToTheWorldOfItsLevel(int index, int world)
    {
        // Scenes 26 and 28 lead to worlds 2 and 3, scene 70 to 4, and scene 27 ends in scene 27
        // itself.
        Assert.Equal(world, Navigate(typeof(levelSelect), index, 0.5f).after);
    }

    // A settings button (sound or music) with its icon.
    static GameObject Toggle(Type script, Vector3 at, out GameObject icon)
    {
        icon = Host.Make("icon", new Vector3(0, 0, -4), typeof(Renderer));
        var button = Host.Make(script.Name, at, script, typeof(Animation), typeof(Collider));
        // The fields are set by reflection because sound and music are separate types that both
        // have other, textureOn and textureOff.
        script.GetField("other").SetValue(button.GetComponent(script), icon);
        // The textures are named "on" and "off" so the asserts can tell which one the icon shows.
        script.GetField("textureOn").SetValue(button.GetComponent(script), new Texture { name = "on" });
        script.GetField("textureOff").SetValue(button.GetComponent(script), new Texture { name = "off" });
        return button;
    }

    [Fact]
    public void FirstRunTurnsSoundAndMusicOn_IconsFlipThem_MusicAndClicksFollowThem_UnlockAllOpensEveryLevel()
    {
        Scene.Start(1);
        Host.Make("settings", Vector3.zero, typeof(firstStart));
        var sound = Toggle(typeof(sound), new Vector3(2, 0, 2), out var soundIcon);
        var music = Toggle(typeof(music), new Vector3(2, 0, -2), out var musicIcon);
        var player = Host.Make("music", Vector3.zero, typeof(playMusic), typeof(AudioSource));
        var click = Host.Make("click", new Vector3(-2, 0, 0), typeof(playSound), typeof(AudioSource), typeof(Collider));
        var unlock = Host.Make("unlock", new Vector3(4, 0, 0), typeof(unlockAll), typeof(Animation), typeof(Collider));
        Engine.Frame();
        // One frame after firstStart is made, sound, music and firstRun all read 1.
        Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("sound"), PlayerPrefs.GetInt("music"), PlayerPrefs.GetInt("firstRun")));
        // A second frame lets the toggles and playMusic see the values that firstStart wrote.
        Engine.Frame();
        Assert.Equal("on", soundIcon.renderer.material.mainTexture.name);
        Assert.False(player.audio.mute);
        Scene.Click(click.transform.position);
        Assert.True(click.audio.isPlaying);
        foreach (var (button, icon, key) in new[] { (sound, soundIcon, "sound"), (music, musicIcon, "music") })
        {
            Scene.Click(button.transform.position);
            // Each click flips the key and the icon together: 1 and "on" go to 0 and "off", and
            // back again.
            Assert.Equal((0, "off"), (PlayerPrefs.GetInt(key), icon.renderer.material.mainTexture.name));
            Scene.Click(button.transform.position);
            Assert.Equal((1, "on"), (PlayerPrefs.GetInt(key), icon.renderer.material.mainTexture.name));
        }
        // Music is turned off through PlayerPrefs alone, and the player mutes on the next frame.
        PlayerPrefs.SetInt("music", 0);
        Engine.Frame();
        Assert.True(player.audio.mute);
        Scene.Click(unlock.transform.position);
        // unlockAll sets "unlocked0" through "unlocked72", 73 keys.
        Assert.All(Enumerable.Range(0, 73), i => Assert.Equal(1, PlayerPrefs.GetInt("unlocked" + i)));
    }

    [Fact]
    public void FirstStartWritesItsDefaultsOnlyOnTheFirstRun_OverRideWipes()
    {
        Scene.Start(1);
        // firstRun is already 1, so firstStart must leave the prefs as they are: sound stays at
        // its unset 0 and "unlocked6" stays 1.
        PlayerPrefs.SetInt("firstRun", 1);
        PlayerPrefs.SetInt("unlocked6", 1);
        Host.Make("settings", Vector3.zero, typeof(firstStart));
        Engine.Frame();
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("sound"), PlayerPrefs.GetInt("unlocked6")));
        // overRide makes firstStart write its defaults even though firstRun is 1, and it also sets
        // "unlocked6" back to 0.
        Host.Make("settings", Vector3.zero, typeof(firstStart)).GetComponent<firstStart>().overRide = true;
        Engine.Frame();
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("sound"), PlayerPrefs.GetInt("unlocked6")));
    }

    [Theory]
    [InlineData(1, 12)]
    [InlineData(2, 13)]
    [InlineData(3, 14)]
    [InlineData(0, 5)]
    public void ALevelButtonShowsItsStarScore(int score, int spriteId)
    {
        Scene.Start(2);
        // The key is "score" plus the level, here "score9" for level 9.
        PlayerPrefs.SetInt("score9", score);
        var button = Host.Make("level9", Vector3.zero, typeof(loadStarScore), typeof(tk2dSprite));
        button.GetComponent<loadStarScore>().level = 9;
        button.GetComponent<tk2dSprite>().spriteId = 5;
        Engine.Frame();
        // Scores 1 to 3 choose sprite ids 12 to 14, while a score of 0 leaves the id at the 5
        // given above.
        Assert.Equal(spriteId, button.GetComponent<tk2dSprite>().spriteId);
    }

    [Fact]
    public void TheFirstMusicObjectSurvivesSceneLoads_ALaterCopyGoes_TheClipChangesOnlyWhenItDiffers()
    {
        Scene.Start(1);
        var menuMusic = new AudioClip { name = "menu" };
        var music = Host.Make("levelSound", Vector3.zero, typeof(dontDestroy), typeof(AudioSource));
        music.audio.clip = menuMusic;
        Host.Make("manager", Vector3.zero, typeof(musicManager)).GetComponent<musicManager>().NewMusic = menuMusic;
        Engine.Frame();
        // NewMusic is the clip already loaded, so nothing starts playing.
        Assert.False(music.audio.isPlaying);
        Application.LoadLevel(6);
        Engine.Frame();
        // The first levelSound object is still alive after the load to scene 6.
        Assert.True(music && Application.loadedLevel == 6);
        var copy = Host.Make("levelSound", Vector3.zero, typeof(dontDestroy), typeof(AudioSource));
        var levelMusic = new AudioClip { name = "level" };
        Host.Make("manager", Vector3.zero, typeof(musicManager)).GetComponent<musicManager>().NewMusic = levelMusic;
        Engine.Frame();
        // The Unity object compares false once destroyed, so the later copy with the same name has
        // gone.
        Assert.False(copy);
        // The surviving object takes the differing clip and starts it.
        Assert.True(music && music.audio.clip == levelMusic && music.audio.isPlaying);
    }

    [Fact]
    public void MenuZombiesSoundInTurnAtRandomTwoToSixSecondGaps_WhileSoundIsOn()
    {
        Scene.Start(1);
        var menu = Host.Make("menu", Vector3.zero, typeof(startMenuSound), typeof(AudioSource)).GetComponent<startMenuSound>();
        (menu.zombie1, menu.zombie2, menu.zombie3) = (new AudioClip { name = "zombie1" }, new AudioClip { name = "zombie2" }, new AudioClip { name = "zombie3" });
        // Sound is unset (0), so 10 s pass with nothing printed.
        Assert.Empty(Scene.Output(() => Scene.Run(10)));
        PlayerPrefs.SetInt("sound", 1);
        // Each printed "sound: zombieN" line gives the clip number N.
        var played = Regex.Matches(Scene.Output(() => Scene.Run(40)), @"sound: zombie(\d)").Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        // Gaps of 2 to 6 s in 40 s allow between 40 / 6 = 6 and 40 / 2 = 20 sounds, with integer
        // division.
        Assert.InRange(played.Length, 40 / 6, 40 / 2);
        // Clips take turns 1, 2, 3, 1: a 3 must be followed by 3 % 3 + 1 = 1.
        for (var i = 1; i < played.Length; i++) Assert.Equal(played[i - 1] % 3 + 1, played[i]);
    }

    [Fact]
    public void MenuZombieSoundsStartOnAnyOfTheThreeClips()
    {
        Scene.Start();
        PlayerPrefs.SetInt("sound", 1);
        // A hundred independent instances make it all but certain that each of the three random
        // starting clips shows up.
        var sounds = Enumerable.Range(0, 100)
            .Select(i => Host.Make("menu", Vector3.zero, typeof(startMenuSound), typeof(AudioSource)).GetComponent<startMenuSound>())
            .ToArray();
        Scene.Run(3.9f);
        // Per the test name, an instance whose clipOn is false is taken to have played once.
        var playedOnce = sounds.Where(s => !s.clipOn).ToArray();
        Assert.NotEmpty(playedOnce);
        Assert.Contains(playedOnce, s => s.clip == 1);
        Assert.Contains(playedOnce, s => s.clip == 2);
        Assert.Contains(playedOnce, s => s.clip == 3);
    }
}
