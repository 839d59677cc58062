using System;
using System.Linq;
using UnityEngine;
using Xunit;

// A level, played through the engine.
public class LevelTests
{
    /// <summary>
    /// Victory counts zombies and bonuses alike, so one of each gives (zombies, victory) = (1, 2).
    /// A star entering the bonus leaves victory at 1. The last zombie's hit then zeroes both counts
    /// and also clears a pending mixerCount of 5.
    /// </summary>
    [Fact]
    public void ZombiesAndBonusesCountTowardVictoryAndNoZombiesLeftClearsTheWait()
    {
        var scene = Scene.Level();
        PlayerPrefs.SetInt("score6", 2);
        var zombie = scene.Zombie(new Vector3(3, 0, 1));
        var bonus = Host.Make("bonus", new Vector3(2, 0, -2), typeof(victoryBonus));
        // Scene.Output runs one frame and returns what was printed, which is expected to include
        // the value stored under score6.
        Assert.Contains("score for this level is:2", Scene.Output(Engine.Frame));
        Assert.Equal((1, 2), (scene.config.zombies, scene.config.victory));
        var star = scene.Throw(new Vector3(3, 0, 1));
        // The bonus is a trigger, so it gets the star's collider, while the zombie below gets a
        // Collision naming the star's object.
        bonus.SendMessage("OnTriggerEnter", star.collider);
        Engine.Frame();
        Assert.False(bonus);
        Assert.Equal(1, scene.config.victory);
        scene.config.mixerCount = 5;
        zombie.SendMessage("OnCollisionEnter", new Collision(star));
        Engine.Frame();
        Assert.Equal((0, 0, 0f), (scene.config.zombies, scene.config.victory, scene.config.mixerCount));
    }

    /// <summary>
    /// After one throw, stars is expected to read 2 and star 1, with one gui star per star left.
    /// </summary>
    [Fact]
    public void TapRightOfTheNinjaThrowsAStarTowardIt()
    {
        var scene = Scene.LevelUnderWay();
        // With the sound pref at 1, the throw is also expected to start the ninja's audio beside
        // its shoot animation.
        PlayerPrefs.SetInt("sound", 1);
        var star = scene.Throw(new Vector3(3, 0, 1));
        Assert.Equal((2, 1), (scene.config.stars, scene.config.star));
        // The expected velocity has length 4 along (4.25, 0, 1). That vector is about 4.366 long,
        // so it comes to about (3.894, 0, 0.916).
        Scene.Near(4 * new Vector3(4.25f, 0, 1).normalized, star.rigidbody.velocity);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("guiStar").Length);
        Assert.True(scene.ninja.animation.IsPlaying("shoot") && scene.ninja.audio.isPlaying);
        Scene.Run(0.5f);
        Scene.Near(new Vector3(-5, 3.5f, 3.88f), scene.depot.transform.position);
    }

    [Fact]
    public void ShootStarRefusals_BehindTheNinjaStarInFlightNinjaHitNoStarsLevelComplete()
    {
        var scene = Scene.LevelUnderWay();
        // A tap at x = -1 is refused outright. The next tap throws, and the one after it is
        // refused while that star is still out, so stars reads 2, not 1.
        Assert.Null(scene.Throw(new Vector3(-1, 0, 0)));
        var star = scene.Throw(new Vector3(3, 0, 1));
        scene.Throw(new Vector3(3, 0, -1));
        Assert.Equal(2, scene.config.stars);
        // Clearing the star through the respawn zone, with a frame for it to apply, leaves the
        // flags and the star count as the only reasons left to refuse.
        scene.zone.SendMessage("OnTriggerEnter", star.collider);
        Engine.Frame();
        // Each flag is set alone and reset after its check, so each null comes from that flag
        // only.
        var refusals = new Action<bool>[] { v => scene.config.ninjaHit = v, v => scene.config.levelComplete = v };
        foreach (var set in refusals)
        {
            set(true);
            Assert.Null(scene.Throw(new Vector3(3, 0, 1)));
            set(false);
        }
        scene.config.stars = 0;
        Assert.Null(scene.Throw(new Vector3(3, 0, 1)));
        // shootStarRay checks neither the hit nor the level's end.
        scene.config.stars = 1;
        // The frame below lets the swap from shootStar to shootStarRay take effect before the tap.
        scene.config.ninjaHit = scene.config.levelComplete = true;
        UnityEngine.Object.Destroy(scene.ninja.GetComponent<shootStar>());
        var ray = scene.ninja.AddComponent<shootStarRay>();
        ray.bulletPrefab = scene.star.transform;
        ray.ninja = scene.ninja;
        Engine.Frame();
        Assert.NotNull(scene.Throw(new Vector3(3, 0, 0.2f)));
        // The expected velocity is the full throw's 4 along (4.25, 0, 0.2), about (3.9956, 0,
        // 0.188), with z then zeroed and not renormalised.
        var flattened = 4 * new Vector3(4.25f, 0, 0.2f).normalized;
        flattened.z = 0;
        Scene.Near(flattened, GameObject.FindWithTag("star").rigidbody.velocity);
    }

    [Fact]
    public void TapLeftOfTheNinjaJumpsToItsZThenSlidesOntoTheNearestWaypoint()
    {
        // A left tap sets the ninja's z to the tap's 1.2 at once, checked to two decimals. A
        // second later the ninja is expected on (-1.25, 0, 0). A later tap at z = 3.5 ends on that
        // same point.
        var scene = Scene.Level();
        scene.ninja.AddComponent<wayPoint>();
        Assert.Contains("waypoint0", Scene.Output(Engine.Frame));
        Scene.Click(new Vector3(-3, 0, 1.2f));
        Assert.Equal(1.2f, scene.ninja.transform.position.z, 2);
        Scene.Run(1);
        Scene.Near(new Vector3(-1.25f, 0, 0), scene.ninja.transform.position);
        Scene.Run(0.2f);
        Scene.Click(new Vector3(-3, 0, 3.5f));
        Scene.Run(1);
        Scene.Near(new Vector3(-1.25f, 0, 0), scene.ninja.transform.position);
    }

    [Fact]
    public void StarFliesAtHalfItsVelocitySpinsAndReflectsOffWhatItHits()
    {
        var scene = Scene.LevelUnderWay();
        // A throw along x gives velocity (4, 0, 0). Flying at half of it for 0.9 s moves the star
        // 0.9 × 2 = 1.8 along x, and by then it is expected to face the other way.
        var star = scene.Throw(new Vector3(3, 0, 0));
        var start = star.transform.position;
        var facing = star.transform.TransformDirection(Vector3.forward);
        Scene.Run(0.9f);
        Scene.Near(start + new Vector3(1.8f, 0, 0), star.transform.position);
        Scene.Near(-facing, star.transform.TransformDirection(Vector3.forward));
        // The rotate component's velocity reads at the full 4, even though the star moves at half
        // of it.
        var flight = star.GetComponent<rotate>();
        // Neither contact normal lies along x, yet each contact is expected only to negate x: (4,
        // 0, 0) becomes (-4, 0, 0), then goes back to (4, 0, 0).
        star.SendMessage("OnCollisionEnter", new Collision(scene.zone, new ContactPoint(Vector3.zero, new Vector3(-0.9f, 0, 0.2f))));
        Scene.Near(new Vector3(-4, 0, 0), flight.velocity);
        star.SendMessage("OnCollisionEnter", new Collision(scene.zone, new ContactPoint(Vector3.zero, new Vector3(0.7f, 0, 0.7f))));
        Scene.Near(new Vector3(4, 0, 0), flight.velocity);
    }

    /// <summary>
    /// Returns only the marker's Collider, since trigger messages carry one. The name is set apart
    /// from the tag, so a marker can be tagged zReflect without being named so.
    /// </summary>
    static Collider Marker(string name, string tag)
    {
        var marker = Host.Make(name, new Vector3(0, 0, -20), typeof(Collider));
        marker.tag = tag;
        return marker.collider;
    }

    // A walker halts at a zReflect, stands for its turnAroundDelay (5.3 s), then walks back along x.
    static void TurnsAtZReflect(GameObject walker)
    {
        walker.SendMessage("OnTriggerEnter", Marker("zReflect", "zReflect"));
        var x = walker.transform.position.x;
        // 5.2 s stays inside the 5.3 s stand, so x must not change. One more second leaves about
        // 0.9 s of walking, in which x must fall by more than 0.9.
        Scene.Run(5.2f);
        Assert.Equal(x, walker.transform.position.x);
        Scene.Run(1);
        Assert.True(walker.transform.position.x < x - 0.9f);
    }

    /// <summary>
    /// Builds a zombie that moves in z, with six separate renderer parts at its own position and
    /// two materials named up and down.
    /// </summary>
    static zombieWalkVertical VerticalZombie(Vector3 position)
    {
        var zombie = Host.Make("zombieV", position, typeof(zombieConfig), typeof(zombieWalkVertical), typeof(Animation));
        var walk = zombie.GetComponent<zombieWalkVertical>();
        walk.zombieAnim = zombie;
        walk.textureUp = new Material { name = "up" };
        walk.textureDown = new Material { name = "down" };
        var parts = Enumerable.Range(0, 6).Select(i => Host.Make("part" + i, position, typeof(Renderer))).ToArray();
        (walk.left_leg, walk.right_leg, walk.body, walk.head, walk.left_arm, walk.right_arm) = (parts[0], parts[1], parts[2], parts[3], parts[4], parts[5]);
        return walk;
    }

    [Fact]
    public void ZombieTurnsAtZReflectAndDiesOnAStarOrAfterAZStop()
    {
        var scene = Scene.Level();
        var walker = scene.Zombie(new Vector3(0, 0, -3));
        var vertical = VerticalZombie(new Vector3(2, 0, -3)).gameObject;
        Engine.Frame();
        // Two zombies of different kinds give (zombies, victory) = (2, 2) after the first frame.
        Assert.Equal((2, 2), (scene.config.zombies, scene.config.victory));
        TurnsAtZReflect(walker);
        // After a zStop the walker is still present at 1.6 s and gone by 1.8 s, leaving a cloud
        // clone.
        walker.SendMessage("OnTriggerEnter", Marker("zStop", "zStop"));
        Scene.Run(1.6f);
        Assert.True(walker);
        Scene.Run(0.2f);
        Assert.False(walker);
        Assert.NotNull(GameObject.Find("cloud(Clone)"));
        // A star on the vertical zombie lowers both counts at once, before any frame, but the
        // object is gone only after the frame.
        vertical.SendMessage("OnCollisionEnter", new Collision(scene.star));
        Assert.Equal((0, 0), (scene.config.zombies, scene.config.victory));
        Engine.Frame();
        Assert.False(vertical);
    }

    [Fact]
    public void ZombiesTurnOnlyAtAnObjectNamedZReflect_TheVerticalOneSwapsItsMaterials()
    {
        var scene = Scene.Level();
        var horizontal = scene.Zombie(new Vector3(0, 0, -3));
        var vertical = VerticalZombie(new Vector3(2, 0, -3));
        Engine.Frame();
        var parts = new[] { vertical.left_leg, vertical.right_leg, vertical.body, vertical.head, vertical.left_arm, vertical.right_arm };
        // At the start every part shows the up material.
        Assert.All(parts, part => Assert.Same(vertical.textureUp, part.renderer.material));
        // This marker is tagged zReflect but named wall, and after 6 s, past the 5.3 s stand, the
        // horizontal zombie's x is unchanged. The vertical zombie, given a marker named zReflect,
        // has moved more than 0.5 down in z with y still 0, and every part shows the down
        // material.
        horizontal.SendMessage("OnTriggerEnter", Marker("wall", "zReflect"));
        vertical.gameObject.SendMessage("OnTriggerEnter", Marker("zReflect", "zReflect"));
        var x = horizontal.transform.position.x;
        var z = vertical.transform.position.z;
        Scene.Run(6);
        Assert.Equal(x, horizontal.transform.position.x);
        Assert.True(vertical.transform.position.z < z - 0.5f);
        Assert.Equal(0, vertical.transform.position.y);
        Assert.All(parts, part => Assert.Same(vertical.textureDown, part.renderer.material));
    }

    [Fact]
    public void SnailStopsForGoodOnAStar_CrabsPauseTwoSecondsAndTurnAtZReflect()
    {
        var scene = Scene.Level();
        var snail = Host.Make("snail", new Vector3(0, 0, -3), typeof(snail), typeof(Animation));
        snail.GetComponent<snail>().snailAnim = snail;
        var crab = Host.Make("crab", new Vector3(0, 0, -1), typeof(crab), typeof(Animation));
        crab.GetComponent<crab>().snailAnim = crab;
        var crabVert = Host.Make("crabVert", new Vector3(2, 0, -3), typeof(crabVert), typeof(Animation));
        crabVert.GetComponent<crabVert>().snailAnim = crabVert;
        var walkers = new[] { snail, crab, crabVert };
        // Each walker gets a star hit and stands through 1.9 s, the crab playing hit. By 2.9 s the
        // snail has not moved, while the crab walks in +x and crabVert in +z, each more than 0.9
        // along.
        Engine.Frame();
        foreach (var walker in walkers) walker.SendMessage("OnCollisionEnter", new Collision(scene.star));
        var at = walkers.Select(w => w.transform.position).ToArray();
        Scene.Run(1.9f);
        Assert.Equal(at, walkers.Select(w => w.transform.position));
        Assert.True(crab.animation.IsPlaying("hit"));
        Scene.Run(1);
        Assert.Equal(at[0], snail.transform.position);
        Assert.True(crab.transform.position.x > at[1].x + 0.9f && crab.animation.IsPlaying("walk"));
        Assert.True(crabVert.transform.position.z > at[2].z + 0.9f);
        // A zReflect does not move the halted snail, while the crab turns as a walker does.
        snail.SendMessage("OnTriggerEnter", Marker("zReflect", "zReflect"));
        TurnsAtZReflect(crab);
        Assert.Equal(at[0], snail.transform.position);
        var crabs = new[] { crab, crabVert };
        // A second zReflect turns the crab back to +x and sends crabVert to -z. A star hit one
        // second into that stand does not end it early: both hold still until 5.2 s after the
        // zReflect and have moved more than 0.9 by 6.2 s.
        foreach (var walker in crabs) walker.SendMessage("OnTriggerEnter", Marker("zReflect", "zReflect"));
        Scene.Run(1);
        foreach (var walker in crabs) walker.SendMessage("OnCollisionEnter", new Collision(scene.star));
        at = crabs.Select(w => w.transform.position).ToArray();
        Scene.Run(4.2f);
        Assert.Equal(at, crabs.Select(w => w.transform.position));
        Scene.Run(1);
        Assert.True(crab.transform.position.x > at[0].x + 0.9f && crabVert.transform.position.z < at[1].z - 0.9f);
    }

    [Fact]
    public void LevelIsWonOnceTheLastZombieIsHitAndTheStarLeaves()
    {
        var scene = Scene.Level();
        var zombie = scene.Zombie(new Vector3(3, 0, 1));
        Engine.Frame();
        // Hitting the last zombie does not end the level while its star is out. Once the star
        // enters the respawn zone, the level ends as a win, saving 3 under score6 and 1 under
        // unlocked6.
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

    [Theory]
    [InlineData(0, 0, 3, 3)]
    [InlineData(1, 0, 2, 2)]
    [InlineData(2, 0, 1, 1)]
    [InlineData(3, 0, 0, 0)]
    [InlineData(1, 3, 3, 2)]
    [InlineData(2, 2, 2, 1)]
    public void WinGivesGoldStarsByVictoryLessStarsLeft_AndNeverLowersTheSavedScore(int victoryLeft, int saved, int score, int gold)
    {
        var scene = Scene.Level();
        PlayerPrefs.SetInt("score6", saved);
        // victory is set to victoryLeft plus the stars in hand, so victory less stars is
        // victoryLeft. Each row expects 3 − victoryLeft gold stars and a saved score that is the
        // larger of that and the old one. For example, victoryLeft 1 over a saved 3 gives 2 gold
        // and keeps 3, and 2 over a saved 2 gives 1 gold and keeps 2.
        scene.config.victory = victoryLeft + scene.config.stars;
        Scene.Run(2);
        Assert.Equal(score, PlayerPrefs.GetInt("score6"));
        Assert.Equal(1, PlayerPrefs.GetInt("unlocked6"));
        // A gold star counts only when both its particles and its bounce animation play.
        var played = Enumerable.Range(1, 3).Select(i => GameObject.Find("goldStar" + i))
            .Where(g => g.GetComponent<ParticleSystem>().isPlaying && g.animation.IsPlaying("bounce"));
        Assert.Equal(gold, played.Count());
    }

    [Fact]
    public void OnALossTheLoseAndPlayPanelsSlideInAndTheZombieWalks()
    {
        var scene = Scene.Level();
        PlayerPrefs.SetInt("sound", 1);
        scene.Zombie(new Vector3(3, 0, 1));
        // Three panels start at (0, 1, 12): one neither lose nor play, one lose and one play.
        // After the loss only the second and third are expected at the origin.
        var panels = new[] { (false, false), (true, false), (false, true) }.Select(kind =>
        {
            var panel = Host.Make("panel", new Vector3(0, 1, 12), typeof(guiCBack)).GetComponent<guiCBack>();
            (panel.isLose, panel.play) = kind;
            return panel.transform;
        }).ToArray();
        var walker = Host.Make("guiZombie", Vector3.zero, typeof(guiZombieAnim), typeof(Animation));
        Engine.Frame();
        scene.config.stars = 0;
        // The lose sound is expected on exactly one printed line over the 2 s.
        Assert.Single(Scene.Output(() => Scene.Run(2)).Split('\n'), line => line.StartsWith("sound: lose"));
        Assert.True(scene.config.levelComplete && !scene.config.win);
        Scene.Near(new Vector3(0, 1, 12), panels[0].position);
        Scene.Near(Vector3.zero, panels[1].position);
        Scene.Near(Vector3.zero, panels[2].position);
        Scene.Near(Vector3.zero, GameObject.Find("guiComplete").transform.position);
        Assert.True(walker.animation.IsPlaying("walk"));
        // The gui zombie walks at speed 0.3, and the gold stars stay still on a loss.
        Assert.Equal(0.3f, walker.animation["walk"].speed);
        Assert.False(GameObject.Find("goldStar1").GetComponent<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void TheDepotHoldsAGuiStarPerLevelStarAndSlides()
    {
        var scene = Scene.Level();
        Scene.Run(0.1f);
        var stars = GameObject.FindGameObjectsWithTag("guiStar");
        // Three gui stars sit under the depot at x = -4, -3 and -2, with y 2 and z 3.88. move()
        // brings the first to (-5, 3.5, 3.88) in half a second, and moveUp() puts the depot at
        // (-17.84016, 4, 0). With start set, the depot is one unit further left and half a unit
        // lower after a second.
        Assert.Equal(3, stars.Length);
        Assert.All(stars, star => Assert.Same(scene.depot.transform, star.transform.parent));
        for (var i = 0; i < 3; i++) Scene.Near(new Vector3(-4 + i, 2, 3.88f), stars[i].transform.position);
        var depot = scene.depot.GetComponent<guiCStarDepot>();
        depot.move();
        Scene.Run(0.5f);
        Scene.Near(new Vector3(-5, 3.5f, 3.88f), stars[0].transform.position);
        depot.moveUp();
        Scene.Run(0.5f);
        Scene.Near(new Vector3(-17.84016f, 4, 0), scene.depot.transform.position);
        depot.start = true;
        Scene.Run(1);
        Scene.Near(new Vector3(-18.84016f, 3.5f, 0), scene.depot.transform.position);
    }

    // Throws every star and lets each leave through the respawn zone; the first one hits `first`.
    static void SpendStars(LevelScene scene, GameObject first)
    {
        for (var i = 0; i < 3; i++)
        {
            var star = scene.Throw(new Vector3(3, 0, 1));
            // Every star enters the respawn zone and a frame runs, so the next throw is not
            // refused for a star in flight.
            if (i == 0) first.SendMessage("OnCollisionEnter", new Collision(star));
            scene.zone.SendMessage("OnTriggerEnter", star.collider);
            Engine.Frame();
        }
    }
    [Fact]
    public void AButtonOpensItsTrapOnce_ADoorButtonsWaitIsCountedDownSoALostLevelEnds()
    {
        var scene = Scene.Level();
        scene.Zombie(new Vector3(3, 0, 1));
        var button = Host.Make("button", new Vector3(2, 0, -3), typeof(button), typeof(Animation));
        var trap = Host.Make("trap", new Vector3(2, 0, -4), typeof(Animation));
        button.GetComponent<button>().otherTrap = trap;
        var door = Host.Make("button", new Vector3(2, 0, 3), typeof(button_door), typeof(Animation));
        door.GetComponent<button_door>().otherTrap = Host.Make("trap", new Vector3(2, 0, 4), typeof(Animation));
        Engine.Frame();
        // The button opens its trap only once: a second hit after the trap is set to shut leaves
        // shut playing.
        button.SendMessage("OnCollisionEnter", new Collision(scene.star));
        Assert.True(button.animation.IsPlaying("hit") && trap.animation.IsPlaying("door"));
        trap.animation.Play("shut");
        button.SendMessage("OnCollisionEnter", new Collision(scene.star));
        Assert.True(trap.animation.IsPlaying("shut"));
        SpendStars(scene, door);
        // After the last star is spent, mixerCount reads 4. The level is still running at 3.5 s
        // and over by 4.5 s, lost because the zombie still stands.
        Assert.Equal(4f, scene.config.mixerCount);
        Assert.True(door.animation.IsPlaying("hit"));
        Scene.Run(3.5f);
        Assert.False(scene.config.levelComplete);
        Scene.Run(1);
        Assert.True(scene.config.levelComplete);
        Assert.False(scene.config.win);
    }

    [Fact]
    public void MixerSingleClearsTheWaitAfterItsCountDown_PairedOnlyOnceBothAreHit()
    {
        var scene = Scene.Level();
        scene.Zombie(new Vector3(3, 0, 1));
        var mixers = Enumerable.Range(0, 3).Select(i => Host.Make("mixer", new Vector3(i, 0, -3), typeof(mixer), typeof(Animation))
            .GetComponent<mixer>()).ToArray();
        // mixers[0] is its own partner and stays single, while mixers[1] and mixers[2] name each
        // other with single off.
        mixers[0].otherMixerChild = mixers[0].gameObject;
        (mixers[1].single, mixers[1].otherMixerChild) = (false, mixers[2].gameObject);
        (mixers[2].single, mixers[2].otherMixerChild) = (false, mixers[1].gameObject);
        Engine.Frame();
        // A single mixer's hit sets mixerCount to 7, which holds through 6.9 s and is 0 by 7.1 s.
        mixers[0].gameObject.SendMessage("OnCollisionEnter", new Collision(scene.star));
        Assert.Equal(7f, scene.config.mixerCount);
        Scene.Run(6.9f);
        Assert.Equal(7f, scene.config.mixerCount);
        Scene.Run(0.2f);
        Assert.Equal(0f, scene.config.mixerCount);
        // The first mixer is removed, with a frame to apply it, so the pair is tested alone. One
        // paired hit holds 7 for 7.2 s without counting down. The partner's trigger from a
        // doorstar collider starts the 7 s count.
        UnityEngine.Object.Destroy(mixers[0].gameObject);
        Engine.Frame();
        mixers[1].gameObject.SendMessage("OnTriggerEnter", scene.star.collider);
        Scene.Run(7.2f);
        Assert.Equal(7f, scene.config.mixerCount);
        mixers[2].gameObject.SendMessage("OnTriggerEnter", Marker("doorstar", "doorstar"));
        Scene.Run(6.9f);
        Assert.Equal(7f, scene.config.mixerCount);
        Scene.Run(0.2f);
        Assert.Equal(0f, scene.config.mixerCount);
    }

    [Fact]
    public void AStarHitKeepsTheNearestWaypoint_TheRespawnZoneMakesANewNinjaThere()
    {
        var scene = Scene.LevelUnderWay();
        // The ninja is placed at z = 2 moving in -z. Its star hit is expected to set ninjaHit,
        // keep 2.5 in transformPoints and set velocity to (0, 0, -10).
        scene.ninja.transform.position = new Vector3(-1.25f, 0, 2);
        scene.ninja.rigidbody.velocity = new Vector3(0, 0, -1);
        scene.ninja.SendMessage("OnCollisionEnter", new Collision(scene.star));
        Assert.True(scene.config.ninjaHit);
        Assert.Equal(2.5f, scene.ninja.GetComponent<respawnNinjaPoint>().transformPoints);
        Scene.Near(new Vector3(0, 0, -10), scene.ninja.rigidbody.velocity);
        // Entering the respawn zone removes the ninja, and no Player-tagged object exists at once.
        // By 0.2 s a new one stands at (-1.25, 0, 2.5), at the kept z, with ninjaHit cleared.
        scene.zone.SendMessage("OnTriggerEnter", scene.ninja.collider);
        Engine.Frame();
        Assert.False(scene.ninja);
        Assert.Null(GameObject.FindWithTag("Player"));
        Scene.Run(0.2f);
        var respawned = GameObject.FindWithTag("Player").transform.position;
        Scene.Near(new Vector3(-1.25f, 0, 2.5f), respawned);
        Assert.False(scene.config.ninjaHit);
        var star = scene.Throw(new Vector3(3, 0, 1));
        // One frame of flight, at half the star's velocity, from the ninja's own place.
        Scene.Near(respawned + star.rigidbody.velocity * Time.deltaTime / 2, star.transform.position);
    }

    [Fact]
    public void RespawnZoneClearsAStarThatEntersOrLeavesIt()
    {
        var scene = Scene.LevelUnderWay();
        foreach (var message in new[] { "OnTriggerEnter", "OnTriggerExit" })
        {
            var star = scene.Throw(new Vector3(3, 0, 1));
            // ninjaHit is set before the message so its reset can show, for both entering and
            // leaving the zone.
            scene.config.ninjaHit = true;
            scene.zone.SendMessage(message, star.collider);
            Engine.Frame();
            Assert.False(star);
            Assert.Equal(0, scene.config.star);
            Assert.False(scene.config.ninjaHit);
        }
    }

    [Fact]
    public void PropsAnswerAStar()
    {
        var scene = Scene.Level();
        var star = scene.star.collider;
        var arrow = Host.Make("arrow", new Vector3(1, 0, -3), typeof(arrow_L1));
        var brick = Host.Make("brick", new Vector3(2, 0, -3), typeof(brickAni), typeof(Renderer));
        var chest = Host.Make("chest", new Vector3(3, 0, -3), typeof(treasureChestParticles));
        // Each prop is sent the star's collider as a trigger. The chest gets it twice, and two
        // fx-tagged objects are then expected. The pigeon's idle speed of 1 becomes its aniSpeed
        // 0.5 on the first frame.
        chest.GetComponent<treasureChestParticles>().starFX = Host.Prefab("starFX", "fx");
        var wood = Host.Make("firewood", new Vector3(4, 0, -3), typeof(firewood));
        wood.GetComponent<firewood>().otherParticle = Host.Prefab("fire", "Untagged");
        var puff = Host.Make("puff", new Vector3(5, 0, -3), typeof(destroyObject));
        var pigeon = Host.Make("pigeon", new Vector3(6, 0, -3), typeof(pigeon), typeof(Animation), typeof(AudioSource));
        var bird = pigeon.GetComponent<pigeon>();
        pigeon.animation["idle"].speed = 1;
        bird.aniSpeed = 0.5f;
        bird.childPigeon = Host.Make("pigeonChild", new Vector3(6, 0, -3), typeof(Animation));
        bird.soundPigeon = new AudioClip { name = "coo" };
        Engine.Frame();
        Assert.Equal(0.5f, pigeon.animation["idle"].speed);
        var output = Scene.Output(() =>
        {
            foreach (var prop in new[] { arrow, brick, chest, chest, pigeon }) prop.SendMessage("OnTriggerEnter", star);
        });
        Assert.Contains("sound: coo", output);
        // emit is sent straight to the firewood, which is expected to make a fire clone.
        wood.SendMessage("emit");
        Assert.Equal(Color.red, brick.renderer.material.GetColor("_Color"));
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("fx").Length);
        Assert.NotNull(GameObject.Find("fire(Clone)"));
        Assert.True(bird.childPigeon.animation.IsPlaying("fly"));
        // By 0.25 s the arrow is gone while the puff, the wood and the pigeon's canHit remain. By
        // 0.85 s the pigeon plays pigeonFly, canHit is false, and the puff and wood are gone.
        Scene.Run(0.25f);
        Assert.False(arrow);
        Assert.True(puff && wood && bird.canHit);
        Scene.Run(0.6f);
        Assert.True(pigeon.animation.IsPlaying("pigeonFly") && !bird.canHit);
        Assert.False(puff || wood);
    }

    [Fact]
    public void PauseSlidesItsPanelInThenOut_InfoSlidesDownAndBackUpOnAClick()
    {
        Scene.Start();
        var panel = Host.Make("pausePanel", new Vector3(0, 0, 20), typeof(guiCPause));
        var pause = Host.Make("pause", new Vector3(6, 0, 4), typeof(pause), typeof(Collider));
        pause.GetComponent<pause>().other = panel;
        var text = Host.Make("infoText", new Vector3(0, 0, 8), typeof(infotext_move), typeof(Collider));
        var info = Host.Make("info", new Vector3(-6, 0, 4), typeof(infoactivate), typeof(Animation), typeof(Collider));
        info.GetComponent<infoactivate>().otherObject = text;
        Engine.Frame();
        // The pause panel slides to local (0, 4, 0) in half a second. A second click sends it to
        // (-17.84016, 4, 0), the point the depot's moveUp reaches.
        Scene.Click(pause.transform.position);
        Scene.Run(0.5f);
        Scene.Near(new Vector3(0, 4, 0), panel.transform.localPosition);
        Scene.Click(pause.transform.position);
        Scene.Run(0.5f);
        Scene.Near(new Vector3(-17.84016f, 4, 0), panel.transform.localPosition);
        // info bounces and moves its text from (0, 0, 8) to the origin within 2.1 s. A click at
        // the origin, where the text then is, sends it back.
        Scene.Click(info.transform.position);
        Assert.True(info.animation.IsPlaying("bounce"));
        Scene.Run(2.1f);
        Scene.Near(Vector3.zero, text.transform.position);
        Scene.Click(Vector3.zero);
        Scene.Run(2.1f);
        Scene.Near(new Vector3(0, 0, 8), text.transform.position);
    }

    [Fact]
    public void RubberbandDragsThePlayerAndLaunchesItOppositeWithFourTimesTheWholeUnitsPulled()
    {
        Scene.Start();
        var ground = Host.Make("ground", Vector3.zero, typeof(rubberband), typeof(Collider));
        ground.tag = "GroundBody";
        // Colliders are boxes of position and scale, so this ground spans x and z from -10 to 10
        // and catches the ray through the drag point (2, 0, -3.5).
        ground.transform.localScale = new Vector3(20, 1, 20);
        var player = Host.Make("player", new Vector3(0, 6.9f, 0), typeof(Rigidbody));
        ground.GetComponent<rubberband>().player = player;
        Engine.Frame();
        Engine.MouseDown(Host.ScreenPoint(new Vector3(2, 0, -3.5f)));
        Scene.Run(0.2f);
        Scene.Near(new Vector3(2, 6.9f, -1.5f), player.transform.position);
        // Take the pull as the player's move to (2, -1.5) in x and z, which is 2.5 long. Release
        // is expected to launch the player the opposite way, along (-0.8, 0, 0.6), at 4 × 2 whole
        // units = 8, that is (-6.4, 0, 4.8).
        Engine.MouseUp();
        Scene.Near(new Vector3(-0.8f, 0, 0.6f) * 8, player.rigidbody.velocity);
    }
}
