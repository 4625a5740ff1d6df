/*
 * Plays races in the GamePlay scene, usually reached through the menus with Race, and checks the
 * start, the clock, the results, coins, tricks and the throttle. Riding reads whether a rider's
 * animator component is enabled, which is how these tests tell who has been released. The
 * countdown takes about four seconds from the scene's load, so most tests wait past it before
 * acting. Results are driven with enter and hit commands naming a trigger and the object that
 * reaches it.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : GameTest
{
    /// <summary>
    /// The five computer riders' object names, in the order the finish tests send them over the
    /// line.
    /// </summary>
    static readonly string[] Computers = { "Cycle 2", "Cycle 3", "Cycle 4", "Cycle 5", "Cycle 6" };

    static bool Riding(string name)
    {
        // The player moves by PlayerAnimator and the computers by AIAnimator, so each is checked
        // on its own component.
        return name == "Player" ? Find(name).GetComponent<PlayerAnimator>().enabled : Find(name).GetComponent<AIAnimator>().enabled;
    }

    static Animator Rider()
    {
        return Find("RiderAnimator0").GetComponent<Animator>();
    }

    [Fact]
    public void TheStartCountdownHoldsTheRidersThenReleasesThem()
    {
        // After 1 s nobody rides and the intro shows. By 4 s the labels have gone 3, 2, 1, GO in
        // order, everyone rides at their own fixed speed, and the clock has started. About 1 s
        // later the main camera takes over.
        Race("LevelMode", "LevelSelection Button_Controller two");
        Play("wait 1");
        Assert.DoesNotContain(Computers.Append("Player"), Riding);
        Assert.True(Find("FadePanel").activeSelf && Find("IntroCamera0").activeSelf);
        Play("wait 3");
        string said = output.ToString();
        Assert.True(said.IndexOf("Label: 3") < said.IndexOf("Label: 2") && said.IndexOf("Label: 2") < said.IndexOf("Label: 1"));
        Assert.True(said.IndexOf("Label: 1") < said.IndexOf("Label:  GO!! "));
        Assert.All(Computers.Append("Player"), name => Assert.True(Riding(name)));
        Assert.Equal(new[] { 0.023f, 0.0234f, 0.0232f, 0.0235f, 0.0236f }, Computers.Select(name => Find(name).GetComponent<AIAnimator>().speed));
        Assert.True(Find("Clock").GetComponent<CountDown>().timeLeft < 60);
        Play("wait 1.1");
        Assert.True(Find("MainCamera").activeSelf);
        Assert.False(Find("IntroCamera2").activeSelf);
    }

    [Fact]
    public void HurdleModeReleasesOnlyThePlayer()
    {
        // In hurdle mode the countdown enables the player alone; every computer stays still.
        Race("HurdleMode");
        Play("wait 4.1");
        Assert.True(Riding("Player"));
        Assert.DoesNotContain(Computers, Riding);
    }

    [Fact]
    public void TournamentRoundsHoldTheirRidersUntilTheStart()
    {
        // In round 4 the last two computers ride along with the player, held until the countdown
        // ends.
        Race("Tournament", "ModeSelection Round 4");
        Play("wait 1");
        Assert.False(Riding("Cycle 5") || Riding("Cycle 6") || Riding("Player"));
        Play("wait 3.1");
        Assert.True(Riding("Cycle 5") && Riding("Cycle 6") && Riding("Player"));
    }

    [Fact]
    public void TheRaceClockShowsMinutesAndSecondsAndRunsOut()
    {
        // Half a second into the 60 s clock it shows 0:59. It turns red by the time about nine
        // seconds remain, reads 0:00 before gameOver is set, and the game over panel follows
        // within the next second.
        Race("QuickRace");
        Play("wait 4.5");
        Assert.Equal("0:59", Text("Clock"));
        Assert.NotEqual(Color.red, Find("Clock").GetComponent<Text>().color);
        Play("wait 50.6");
        Assert.Equal(Color.red, Find("Clock").GetComponent<Text>().color);
        Play("wait 9.4");
        Assert.Equal("0:00", Text("Clock"));
        Assert.False(GuiController.gameOver);
        Play("wait 1");
        Assert.True(Find("GameOverPanel").activeSelf);
    }

    [Fact]
    public void TapsFillTheMeterOnceTheStartAllowsIt()
    {
        Race("QuickRace");
        // Taps before GO leave the counter at 0. Ten taps afterwards give a speed bonus of 0.0035
        // and light exactly the first three meter segments.
        Play("tap", "tap", "wait 4");
        Assert.Equal(0, Find("Player").GetComponent<PlayerAnimator>().counter);
        for (int i = 0; i < 10; i++)
        {
            Play("tap");
        }
        var pedal = Find("Player").GetComponent<PlayerAnimator>();
        Assert.Equal(0.0035f, pedal.speedAdded);
        Assert.All(pedal.buttonArray.Take(3), segment => Assert.True(segment.activeSelf));
        Assert.DoesNotContain(pedal.buttonArray.Skip(3), segment => segment.activeSelf);
    }

    [Fact]
    public void TheCheerSoundsAreMutedForEightSecondsNowAndThen()
    {
        Race("QuickRace");
        Object.Destroy(Find("SplineRider"));
        var cheer = Find("CheerSound").GetComponent<AudioSource>();
        // The loop waits up to 60 s for the cheer source to turn off, then expects it back on
        // eight seconds later.
        for (int i = 0; i < 60 && cheer.enabled; i++)
        {
            Play("wait 1");
        }
        Assert.False(cheer.enabled);
        Play("wait 8");
        Assert.True(cheer.enabled);
    }

    [Fact]
    public void TheSplineRiderRidesTheTrackFasterWhileTapping()
    {
        // The scene is loaded directly, with default prefs and no menu.
        EngineHost.Load("GamePlay");
        var rider = Find("SplineRider");
        Play("wait 4.1");
        float start = rider.transform.position.z;
        Play("wait 1");
        float idle = rider.transform.position.z - start;
        for (int i = 0; i < 50; i++)
        {
            Play("tap");
        }
        // The extra distance gained by 50 taps must exceed one idle second's distance by at least
        // 1 and stay within twice that distance.
        Assert.InRange(rider.transform.position.z - start - idle, idle + 1, 2 * idle);
        Assert.Equal(0, rider.transform.position.x);
        Assert.Equal(new[] { false, false, false, false, true }, rider.GetComponent<PlayerAnimator1>().buttonArray.Select(s => s.activeSelf));
    }

    /// <summary>
    /// 60 fixed steps of 0.02 s, ten of them after a tap and so boosted by speedAdded 0.002, whether
    /// the frames come faster or slower than the steps.
    /// </summary>
    [Theory]
    [InlineData(0.01f)]
    [InlineData(0.04f)]
    public void PedallingAndTheSplineRiderKeepTheirPaceAtAnyFrameRate(float frameTime)
    {
        // The frame time is set before loading, so the whole scene runs at that rate.
        EngineHost.FrameTime = frameTime;
        EngineHost.Load("GamePlay");
        Play("wait 4");
        var pedal = Find("Player").GetComponent<PlayerAnimator>();
        var rider = Find("SplineRider").GetComponent<PlayerAnimator1>();
        float pedalStart = pedal.passedTime, riderStart = rider.passedTime;
        for (int i = 0; i < 10; i++)
        {
            Play("tap");
            // Subtracting frameTime makes each tap plus wait last 0.12 s, six fixed steps, so ten
            // rounds give the 60 steps counted below.
            EngineHost.Wait(0.12f - frameTime);
        }
        // For the pedal: 0.02 × (60 + 0.02) = 1.2004. For the spline rider: 0.02 × (0.9 + 0.02) =
        // 0.0184.
        Assert.Equal(0.02f * (60 * 1 + 10 * 0.002f), pedal.passedTime - pedalStart, 3);
        Assert.Equal(0.02f * (60 * 0.015f + 10 * 0.002f), rider.passedTime - riderStart, 5);
    }

    [Fact]
    public void ComputerRidersRideWhileEnabledAndHoldStillWhileDisabled()
    {
        Race("QuickRace");
        var cycle = Find("Cycle 3");
        Play("wait 5");
        Assert.InRange(cycle.transform.position.z, 20, 40);
        // While disabled, the cycle holds its position exactly.
        cycle.GetComponent<AIAnimator>().enabled = false;
        var held = cycle.transform.position;
        Play("wait 1");
        Assert.Equal(held, cycle.transform.position);
        // passedTime alone places the rider: 0.5 puts Cycle 3 at z 500 and x 250–260, with its
        // right side facing −z.
        cycle.GetComponent<AIAnimator>().passedTime = 0.5f;
        cycle.GetComponent<AIAnimator>().enabled = true;
        Play("wait 0.02");
        Assert.Equal(500, cycle.transform.position.z, 1);
        Assert.InRange(cycle.transform.position.x, 250, 260);
        Assert.Equal(-1, cycle.transform.right.z, 3);
    }

    [Theory]
    [InlineData("QuickRace", null, 5)]
    [InlineData("HurdleMode", null, 5)]
    [InlineData("LevelMode", "LevelSelection Button_Controller one", 5)]
    [InlineData("Tournament", "ModeSelection Round 1", 5)]
    [InlineData("Tournament", "ModeSelection Round 3", 3)]
    [InlineData("Tournament", "ModeSelection Round 5", 1)]
    public void EnoughOpponentsFirstLoseTheRace(string mode, string button, int opponents)
    {
        // Every mode except later tournament rounds needs five finishers ahead of the player.
        // Round 3 needs three and round 5 only one, Cycle 6. One finisher short of the count
        // leaves the race open; the next one ends it with LapText 0/1.
        Race(mode, button == null ? new string[0] : new[] { button });
        Play("wait 4.1");
        foreach (var name in Computers.Take(opponents - 1))
        {
            Play("enter FinishLine \"" + name + "\"", "wait 0.1");
        }
        Assert.False(Find("GameOverPanel").activeSelf);
        Play("enter FinishLine \"Cycle 6\"", "wait 0.1", "enter FinishLine Player", "wait 0.1");
        Assert.True(Find("GameOverPanel").activeSelf);
        Assert.False(Find("MissionCompletePanel").activeSelf);
        Assert.Equal("0/1", Text("LapText"));
    }

    [Fact]
    public void ThePlayerFirstCompletesTheMissionAndTheNextLevelOpens()
    {
        // One computer ahead is fewer than needed to lose, so the player still completes level 4.
        // This opens level 5 with "open" and leaves level 6 empty.
        Race("LevelMode", "LevelSelection Button_Controller four");
        Assert.Equal("4", Text("LevelNumber"));
        Play("wait 4.1", "enter FinishLine \"Cycle 2\"", "enter FinishLine Player", "wait 0.1");
        Assert.True(Find("MissionCompletePanel").activeSelf);
        Assert.Equal("open", PlayerPrefs.GetString("level5"));
        Assert.Equal("", PlayerPrefs.GetString("level6"));
    }

    [Fact]
    public void OnlyTheFirstResultOfARaceShowsAndTheRaceStopsThere()
    {
        Race("QuickRace");
        Play("wait 4.1", "enter FinishLine Player", "wait 0.1");
        Assert.True(Find("MissionCompletePanel").activeSelf);
        float left = Find("Clock").GetComponent<CountDown>().timeLeft;
        // Once the mission is complete, forcing gameOver shows no second panel, and the clock
        // stays stopped.
        GuiController.gameOver = true;
        Play("wait 1");
        Assert.False(Find("GameOverPanel").activeSelf);
        Assert.Equal(left, Find("Clock").GetComponent<CountDown>().timeLeft);
        // Reloading GamePlay clears both result flags, both panels and Knockout_Cycle.Counter, and
        // sets the time scale back to 1.
        EngineHost.Load("GamePlay");
        Play("wait 0.1");
        Assert.False(GuiController.gameOver || GuiController.missionComplete);
        Assert.False(Find("GameOverPanel").activeSelf || Find("MissionCompletePanel").activeSelf);
        Assert.Equal(0, Knockout_Cycle.Counter);
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [InlineData(0, 200, 1)]
    [InlineData(5, 1500, 6)]
    [InlineData(8, 2000, 8)]
    public void TheMissionPaysItsBonusAndTenCoinsASecondLeft(int selectLevel, int bonus, int nextLevel)
    {
        PlayerPrefs.SetInt("SelectLevel", selectLevel);
        Race("QuickRace");
        // After 14.5 s, 49 s are left, so the pay is bonus + 490. For example, at level 5 that is
        // 1500 + 490 = 1990 coins, SelectLevel becomes 6 and Level7 is set. At level 8 SelectLevel
        // stays 8 and nothing further opens.
        Play("wait 14.5", "enter FinishLine Player", "wait 0.1");
        int left = (int)Find("Clock").GetComponent<CountDown>().timeLeft;
        Assert.Equal(49, left);
        Assert.Equal(bonus + 490, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(nextLevel, PlayerPrefs.GetInt("SelectLevel"));
        Assert.Equal(selectLevel < 8 ? 1 : 0, PlayerPrefs.GetInt("Level" + (nextLevel + 1)));
    }

    [Fact]
    public void SwipesPlayTricksAndPayFiveCoinsASecondAfterOnePopup()
    {
        PlayerPrefs.SetInt("tilt", 1);
        Race("QuickRace");
        // A left swipe plays LeftBend_02, sets gestureRight and spawns the score popup.
        Play("wait 4.1", "touch Began 100 100", "touch Ended 20 100");
        Assert.True(Rider().GetCurrentAnimatorStateInfo(0).IsName("LeftBend_02"));
        Assert.True(GuiController.gestureRight);
        Assert.NotNull(Find("PrefabScore(Clone)"));
        // Coins arrive between 0.9 and 1.1 s after the swipes: the coin label shows 5 for the two
        // tricks, and the popup is gone by then.
        Play("touch Began 100 100", "touch Ended 180 100", "wait 0.9");
        Assert.True(GuiController.gestureUp);
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Play("wait 0.2");
        Assert.Equal("5", Text("Text_Coin"));
        Assert.Null(Find("PrefabScore(Clone)"));
        // A 4 px swipe plays no trick. By 1.1 s later the 5 coins are saved to prefs and the ride
        // loop is back.
        Play("touch Began 100 100", "touch Ended 100 104", "wait 1.1");
        Assert.Equal(5, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(Rider().GetCurrentAnimatorStateInfo(0).IsName("RideLoop_Medium_01"));
        Assert.False(Rider().GetCurrentAnimatorStateInfo(0).IsName("RightBend_02"));
    }

    [Fact]
    public void LeaningPaysFiveCoinsForEachSecondHeld()
    {
        Race("QuickRace");
        // Leaning at 0.8 for 2.5 s pays 10 coins, five per whole second held; leaning back to 0
        // pays nothing more and restores the ride loop.
        Play("wait 4.1", "tilt 0.8", "wait 2.5");
        Assert.True(Rider().GetCurrentAnimatorStateInfo(0).IsName("RightBend_02"));
        Assert.Equal(10, PlayerPrefs.GetInt("TotalCoins"));
        Play("tilt 0", "wait 2");
        Assert.Equal(10, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(Rider().GetCurrentAnimatorStateInfo(0).IsName("RideLoop_Medium_01"));
    }

    [Fact]
    public void TrickZonesPlayTheirAnimationAndTheRideLoopComesBack()
    {
        PlayerPrefs.SetInt("tilt", 1);
        Race("QuickRace");
        // Entering LeftZone plays LeftBend_02, and the ride loop returns within 1.3 s.
        Play("enter Motorbike LeftZone", "wait 0.1");
        Assert.True(Rider().GetCurrentAnimatorStateInfo(0).IsName("LeftBend_02"));
        Assert.False(Rider().GetCurrentAnimatorStateInfo(0).IsName("RideLoop_Medium_01"));
        Play("wait 1.2");
        Assert.False(Rider().GetCurrentAnimatorStateInfo(0).IsName("LeftBend_02"));
        Assert.True(Rider().GetCurrentAnimatorStateInfo(0).IsName("RideLoop_Medium_01"));
    }

    [Fact]
    public void HoldingTheThrottleRaisesTheSpeedAndLettingGoStopsTheBike()
    {
        EngineHost.Load("GamePlay");
        // Held, the throttle reads 4 at 0.3 s, 8 at 0.75 s and 12 at 1.25 s. Released, it falls to
        // 8 after 0.6 s and to 0 after 1.2 s.
        Play("send Throttle SpeedButtonDown", "wait 0.3");
        Assert.Equal(4, TouchButtonlogic.speed);
        Play("wait 0.45");
        Assert.Equal(8, TouchButtonlogic.speed);
        Play("wait 0.5");
        Assert.Equal(12, TouchButtonlogic.speed);
        Play("send Throttle SpeedButtonUp", "wait 0.6");
        Assert.Equal(8, TouchButtonlogic.speed);
        Play("wait 0.6");
        Assert.Equal(0, TouchButtonlogic.speed);
    }

    [Fact]
    public void TheMotorbikeHittingAHurdleLosesTheRaceASecondLater()
    {
        EngineHost.Load("GamePlay");
        // A computer rider hitting the hurdle changes nothing. The motorbike's hit ends the race
        // between 0.9 and 1.1 s later.
        Play("hit Hurdle \"Cycle 2\"", "wait 1.1");
        Assert.False(GuiController.gameOver);
        Play("hit Hurdle Motorbike", "wait 0.9");
        Assert.False(GuiController.gameOver);
        Play("wait 0.2");
        Assert.True(Find("GameOverPanel").activeSelf);
    }

    [Fact]
    public void TheLevelLabelShowsOnlyInLevelMode()
    {
        Race("LevelMode", "LevelSelection Button_Controller seven");
        Assert.Equal("7", Text("LevelNumber"));
        // A later race outside level mode leaves the label empty, even right after a level race.
        Race("QuickRace");
        Assert.Equal("", Text("LevelNumber"));
    }

    [Fact]
    public void F9SavesAScreenshotUnderTheFirstFreeName()
    {
        // An empty screenshot1.png already exists, so F9 must pick screenshot2.png. Its first
        // byte, 0x89, begins the PNG signature, and the existing file is left at length 0. finally
        // removes both files from the working directory.
        File.WriteAllText("screenshot1.png", "");
        try
        {
            EngineHost.Load("GamePlay");
            Play("key F9");
            Assert.Equal(0x89, File.ReadAllBytes("screenshot2.png")[0]);
            Assert.Equal(0, new FileInfo("screenshot1.png").Length);
        }
        finally
        {
            File.Delete("screenshot1.png");
            File.Delete("screenshot2.png");
        }
    }
}
