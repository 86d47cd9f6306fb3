/*
 * Drives the Game and Menu scenes end to end. Each test starts from Play.Fresh, advances the scene
 * with Host.Run or Host.Frame, and then checks spawned objects by name, tag or component along
 * with static fields and PlayerPrefs. Scores, game-over flags, spawn settings and the saved best
 * are all read from static or persisted state, so every test calls Play.Fresh before it touches
 * any of it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Joins the name and x,y position of every Transform into one string, so two equal snapshots
    /// mean nothing moved, appeared or was destroyed in between.
    /// </summary>
    static string Snapshot()
    {
        return string.Join(";", Object.FindObjectsOfType<Transform>().Select(t => t.gameObject.name + t.position.x + "," + t.position.y));
    }

    [Fact]
    public void KnivesFlyFromThePlayerEvery09Seconds()
    {
        Play.Fresh("Game");
        // After 0.85 s there must be no knife yet, but by 1.0 s in total there must be exactly
        // one.
        Host.Run(0.85f);
        Assert.Empty(Play.Named("Knife(Clone)"));
        Host.Run(0.15f);
        GameObject first = Assert.Single(Play.Named("Knife(Clone)"));
        Host.Run(0.9f);
        // After another 0.9 s, a knife other than the first must exist and have travelled left of
        // x = -6.
        Assert.Contains(Play.Named("Knife(Clone)"), k => k != first && k.transform.position.x < -6);
    }

    [Fact]
    public void BirdsComeInThreeLanesWithASpecialOneEach15AndFasterEvery40Seconds()
    {
        Play.Fresh("Game");
        List<GameObject> birds = new List<GameObject>();
        // Runs 60 × 40.5 = 2430 frames, long enough to pass the 40 s speed-up.
        for (int frame = 0; frame < 60 * 40.5f; frame++)
        {
            Host.Frame();
            // Records each MovingBirds object whose name starts with "Bird" once, in order of
            // first appearance, so list indexes reflect spawn order.
            birds.AddRange(Object.FindObjectsOfType<MovingBirds>().Select(m => m.gameObject).Where(b => b.name.StartsWith("Bird") && !birds.Contains(b)));
        }
        Assert.False(LevelHandler.Gameover);
        Assert.Equal(new[] { -2f, 0f, 2f }, birds.Select(b => b.transform.position.y).Distinct().OrderBy(y => y));
        // Index 16 means the first Bird4 is the 17th bird spawned, and the next assert expects
        // only two of them in this span.
        Assert.Equal(16, birds.FindIndex(b => b.name == "Bird4(Clone)"));
        Assert.Equal(2, birds.Count(b => b.name == "Bird4(Clone)"));
        Assert.Equal(60, Play.Find<BirdInstaliator>("Birds").totleBirds);
        // After the speed-up, the spawn timer is expected at 1.0 and the speed at 0.13, each to 3
        // decimals.
        Assert.Equal(1.0f, BirdInstaliator.TempTimer, 3);
        Assert.Equal(0.13f, BirdInstaliator.TempSpeed, 3);
        Assert.NotNull(GameObject.Find("SpeedingUpImage"));
    }

    [Fact]
    public void AKnifeKillsABirdAndABird2TakesThreeHitsThenDropsTheEggsInTurn()
    {
        Play.Fresh("Game");
        Host.Run(1);
        // Places Birds[0] at x = -4 after the first knife has been thrown, so 0.3 s later that
        // knife must have scored one point and removed the bird.
        GameObject bird = Object.Instantiate(Play.Find<BirdInstaliator>("Birds").Birds[0], new Vector3(-4, 0, 0), Quaternion.identity);
        Host.Run(0.3f);
        Assert.Equal(1, LevelHandler.Score);
        Assert.DoesNotContain(bird, Play.Named("Bird0(Clone)"));

        List<string> eggs = new List<string>();
        HashSet<GameObject> seen = new HashSet<GameObject>();
        bool twoHitsSurvived = false;
        // Stops when five distinct eggs have been seen or after 3600 frames, whichever comes
        // first.
        for (int frame = 0; frame < 60 * 60 && eggs.Count < 5; frame++)
        {
            Host.Frame();
            foreach (GameObject egg in Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).Where(o => o.name.StartsWith("Egg")))
            {
                if (seen.Add(egg)) eggs.Add(egg.name);
            }
            // A bird whose hit count reaches 2 at any frame proves that one bird survived two
            // knife hits.
            twoHitsSurvived |= Object.FindObjectsOfType<BirdHitCheck>().Any(b => b.hit == 2);
        }
        Assert.True(twoHitsSurvived);
        // Four different eggs followed by Egg1 again shows the drops cycling back to the start.
        Assert.Equal(new[] { "Egg1(Clone)", "Egg2(Clone)", "Egg3(Clone)", "Egg4(Clone)", "Egg1(Clone)" }, eggs);
    }

    [Fact]
    public void EggsTurnOnTheirPowerUpsForSevenSecondsAndASecondEggOnlyRestartsThem()
    {
        Play.Fresh("Game");
        BirdHitCheck drops = Play.Find<BirdInstaliator>("Birds").Birds[3].GetComponent<BirdHitCheck>();
        KnifeInstantiator thrower = Play.Find<KnifeInstantiator>("Player");
        // Enery2 is placed twice so that a second copy of the same egg gets exercised.
        foreach (GameObject egg in new[] { drops.Enery1, drops.Enery2, drops.Enery3, drops.Enery4, drops.Enery2 })
        {
            Play.AtPlayer(egg);
        }
        Host.Run(1);
        Assert.NotEmpty(Play.Named("Knife2(Clone)"));
        Assert.InRange(Play.Named("Bulet1(Clone)").Length, 5, 11);
        Assert.True(KnifeInstantiator.Enery3);
        // A knife timer of 0.3 while power-ups are on is compared with 0.9 after they expire.
        Assert.Equal(0.3f, thrower.timer);
        Host.Run(4);
        // Re-collecting Enery1 at 5 s means that at 8 s Enery1 must still be on, while Enery2,
        // collected at the start, has already ended.
        Play.AtPlayer(drops.Enery1);
        Host.Run(3);
        Assert.True(thrower.Enery1);
        Assert.False(thrower.Enery2);
        Host.Run(5);
        // At 13 s the restarted Enery1 (5 + 7 = 12 s) and every other power-up must be off.
        Assert.False(thrower.Enery1 || thrower.Enery2 || KnifeInstantiator.Enery3 || KnifeInstantiator.Enery4);
        Assert.Equal(0.9f, thrower.timer);
        Assert.Empty(Play.Named("Bulet1(Clone)"));
    }

    [Fact]
    public void ABirdReachingThePlayerEndsTheRunAndSavesOnlyANewBest()
    {
        Play.Fresh("Game");
        // A score of 5 with no stored best must be saved as both the pref and UiManger.highScore.
        LevelHandler.Score = 5;
        Play.AtPlayer(Play.Find<BirdInstaliator>("Birds").Birds[0]);
        Host.Frame();
        Assert.True(LevelHandler.Gameover);
        Assert.NotNull(GameObject.Find("GameOverPanel"));
        Assert.Equal(5, PlayerPrefs.GetInt("HighScore"));
        Assert.Equal(5, UiManger.highScore);

        Play.Load("Game");
        Assert.False(LevelHandler.Gameover);
        // A lower score of 3 in a second run must leave the saved best at 5.
        LevelHandler.Score = 3;
        Play.AtPlayer(Play.Find<BirdInstaliator>("Birds").Birds[3]);
        Host.Frame();
        Assert.True(LevelHandler.Gameover);
        Assert.Equal(5, PlayerPrefs.GetInt("HighScore"));
    }

    [Fact]
    public void PauseFreezesSpawnsAndMotion()
    {
        Play.Fresh("Game");
        Host.Run(1);
        // PauseGame is sent twice; the first call freezes the game and the second resumes it.
        GameObject.Find("Player").SendMessage("PauseGame");
        string paused = Snapshot();
        Host.Run(2);
        Assert.Equal(paused, Snapshot());
        GameObject.Find("Player").SendMessage("PauseGame");
        Host.Run(0.5f);
        Assert.NotEqual(paused, Snapshot());
    }

    [Fact]
    public void CloudsComeEvery4SecondsUntilTheRunEnds()
    {
        Play.Fresh("Game");
        HashSet<GameObject> clouds = new HashSet<GameObject>();
        for (int frame = 0; frame < 60 * 24; frame++)
        {
            // At 12 s a bird placed at the player ends the run, with three clouds counted by then.
            if (frame == 60 * 12) Play.AtPlayer(Play.Find<BirdInstaliator>("Birds").Birds[0]);
            Host.Frame();
            clouds.UnionWith(GameObject.FindGameObjectsWithTag("Cloud"));
            if (frame == 60 * 12) Assert.Equal(3, clouds.Count);
        }
        // Only four clouds in total after 24 s means spawning stops once the run has ended.
        Assert.Equal(4, clouds.Count);
    }

    [Fact]
    public void DayFadesToNightAndBack()
    {
        Play.Fresh("Game");
        Material sky = Play.Find<Renderer>("Background").material;
        Host.Run(5);
        // Samples the red channel of the sky emission at 5, 10.5 and 15.5 s to check that it
        // darkens, reaches near black, and brightens again.
        float dusk = sky.GetColor("_EmissionColor").r;
        Host.Run(5.5f);
        float night = sky.GetColor("_EmissionColor").r;
        Host.Run(5);
        float dawn = sky.GetColor("_EmissionColor").r;
        Assert.True(dusk < 0.6f && night < 0.05f && dawn > 0.4f, dusk + " " + night + " " + dawn);
    }

    [Fact]
    public void MenuStarsKeepComing()
    {
        Play.Fresh("Menu");
        Host.Run(1);
        Assert.True(Play.Named("Star(Clone)").Length > 30);
    }

    [Fact]
    public void BirdsKnivesAndCloudsAreClearedOffscreen()
    {
        Play.Fresh("Game");
        Host.Run(20);
        foreach (string tag in new[] { "Knife", "Bird", "Bird2", "Cloud" })
        {
            // Anything with these tags must stay within x between -12.5 and 12.5, meaning objects
            // beyond that range have been removed.
            Assert.All(GameObject.FindGameObjectsWithTag(tag), o => Assert.InRange(o.transform.position.x, -12.5f, 12.5f));
        }
    }

    [Fact]
    public void MusicIsKeptWhenTheGameLoads()
    {
        Play.Fresh("Menu");
        Host.Frame();
        GameObject music = GameObject.Find("Music");
        Play.Load("Game");
        // The same Music object must survive the scene load while the menu's NamePanel is gone.
        Assert.Same(music, GameObject.Find("Music"));
        Assert.Null(GameObject.Find("NamePanel"));
        Assert.NotNull(GameObject.Find("Player"));
    }
}
