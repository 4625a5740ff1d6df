/*
 * Drives the Menu scene through the text commands that Program.Run accepts (send, wait, key) and
 * checks which panels are active, what PlayerPrefs hold and what the game printed. Each test
 * starts from the base reset, so any prefs a test sets first are the only saved state. The Riders
 * and Modes helpers reload the menu and walk forward from it. The waits straddle the delays the
 * game keeps before switching panels, bracketing each delay from both sides.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void PlayOpensTheRiderSelectionASecondLater()
    {
        // The coins are set before the scene loads, so the Coins label reads 40 when it opens.
        PlayerPrefs.SetInt("TotalCoins", 40);
        EngineHost.Load("Menu");
        // Counting from the press, the rider selection is still hidden after 0.9 s and shown after
        // 1.1 s, so the switch happens between the two.
        Play("wait 0.1", "send MainMenu BtnController Play", "wait 0.9");
        Assert.Equal("40", Text("Coins"));
        Assert.False(Find("PlayerSelection").activeSelf);
        Play("wait 0.2");
        Assert.True(Find("PlayerSelection").activeSelf && Find("SelectionBikes").activeSelf);
        Assert.False(Find("MainMenu").activeSelf);
        // Count counts every occurrence in the printed output, so this pins the exact number of
        // interstitials from the menu's start through the Play press.
        Assert.Equal(2, Count("AdMob interstitial shown"));
    }

    [Fact]
    public void MenuWordsOpenTheirPagesOrNothingAndEscapeQuits()
    {
        EngineHost.Load("Menu");
        // Three of these four words open a page; Shop and the wait leave the main menu up.
        Play("send MainMenu BtnController privacy", "send MainMenu BtnController Rate", "send MainMenu BtnController More");
        Play("send MainMenu BtnController Shop", "wait 1.1");
        Assert.Equal(3, Count("URL opened: http"));
        Assert.True(Find("MainMenu").activeSelf);
        Play("key Escape");
        Assert.True(EngineHost.quit);
    }

    [Fact]
    public void TheMenuChoosesBetweenSwipeAndTiltControls()
    {
        EngineHost.Load("Menu");
        // Starting from the reset value 0, each press flips the tilt pref, first to 1 and then
        // back to 0.
        Play("send MainMenu BtnController Tilt");
        Assert.Equal(1, PlayerPrefs.GetInt("tilt"));
        Play("send MainMenu BtnController Tilt");
        Assert.Equal(0, PlayerPrefs.GetInt("tilt"));
    }

    [Fact]
    public void AdsStartWithTheMenu()
    {
        EngineHost.Load("Menu");
        // All five start-up reports appear within 0.4 s. The Chartboost interstitial is cached
        // once, shown by 0.6 s, and then cached a second time.
        Play("wait 0.4");
        foreach (var report in new[] { "Heyzap started", "AdMob banner requested", "AdMob interstitial requested", "Unity Ads initialised", "AdMob interstitial shown" })
        {
            Assert.Contains(report, output.ToString());
        }
        Assert.Equal(1, Count("Chartboost interstitial cached"));
        Play("wait 0.2");
        Assert.Equal(1, Count("Chartboost interstitial shown"));
        Assert.Equal(2, Count("Chartboost interstitial cached"));
    }

    [Fact]
    public void RiderSelectionStepsThroughFourRidersWithWrapAround()
    {
        // This marks the third rider owned. Headings count from 1, while the Rider objects and
        // purchase keys count from 0: "Rider 2" shows Rider1 with Buy, and "Rider 3" shows Play.
        PlayerPrefs.SetInt("isBIKE2Purchased", 1);
        Riders();
        Play("send PlayerSelection BtnController Next", "wait 0.1");
        // The price text ends with a trailing space, and the comparison includes it.
        Assert.Equal(new[] { "Rider 2", "Moderate", "Price:1000$ " }, new[] { Text("RiderHeading"), Text("RiderInfo"), Text("RiderPrice") });
        Assert.True(Find("RiderBuy").activeSelf && Find("Rider1").activeSelf);
        Assert.False(Find("RiderPlay").activeSelf || Find("Rider0").activeSelf);
        // ChangeShirt steps forward like Next, and ChangeShirtPre steps back like Previous. From
        // Rider 3, two Nexts wrap past Rider 4 to Rider 1, and Previous wraps back to Rider 4.
        Play("send PlayerSelection BtnController ChangeShirt", "wait 0.1");
        Assert.Equal("Rider 3", Text("RiderHeading"));
        Assert.True(Find("RiderPlay").activeSelf);
        Assert.False(Find("RiderBuy").activeSelf);
        Play("send PlayerSelection BtnController Next", "send PlayerSelection BtnController Next");
        Assert.Equal("Rider 1", Text("RiderHeading"));
        Play("send PlayerSelection BtnController Previous");
        Assert.Equal("Rider 4", Text("RiderHeading"));
        Play("send PlayerSelection BtnController ChangeShirtPre");
        Assert.Equal("Rider 3", Text("RiderHeading"));
    }

    [Fact]
    public void RiderSelectionLeadsToCyclesModesOrBackToTheMenu()
    {
        Riders();
        // PlayToBike hides both the rider panel and its bikes and opens the cycle selection.
        Play("send PlayerSelection BtnController PlayToBike");
        Assert.True(Find("CycleSelection").activeSelf);
        Assert.False(Find("PlayerSelection").activeSelf || Find("SelectionBikes").activeSelf);
        // Back from the cycles returns to the rider selection, whose Play opens modes after
        // between 0.9 and 1.1 s.
        Play("send CycleSelection BtnController Back", "send PlayerSelection BtnController Play", "wait 0.9");
        Assert.False(Find("ModeSelection").activeSelf);
        Play("wait 0.2");
        Assert.True(Find("ModeSelection").activeSelf);
        Assert.False(Find("PlayerSelection").activeSelf);
        // Riders reloads the menu, so this second path starts from a fresh scene.
        Riders();
        Play("send PlayerSelection BtnController Back");
        Assert.True(Find("MainMenu").activeSelf);
        Assert.False(Find("PlayerSelection").activeSelf || Find("SelectionBikes").activeSelf);
    }

    [Fact]
    public void BuyingARiderTakesItsPriceAndShowsPlay()
    {
        // Two Nexts reach the third rider. Buying it leaves 500 of 3500, so its price is 3000, and
        // its key isBIKE2Purchased is set.
        PlayerPrefs.SetInt("TotalCoins", 3500);
        Riders();
        Play("send PlayerSelection BtnController Next", "send PlayerSelection BtnController Next", "send PlayerSelection BtnController Buy");
        Assert.True(Find("BuySuccess").activeSelf);
        Assert.False(Find("PlayerSelection").activeSelf);
        Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("isBIKE2Purchased"));
        Play("send BuySuccess Back", "wait 0.1");
        Assert.True(Find("RiderPlay").activeSelf && Find("SelectionBikes").activeSelf);
        Assert.False(Find("RiderBuy").activeSelf || Find("BuySuccess").activeSelf);
    }

    [Fact]
    public void TooFewCoinsOpenTheFailedPopup()
    {
        // The second rider costs 1000, so 999 is one coin short. The failed buy changes neither
        // the coins nor the purchase key.
        PlayerPrefs.SetInt("TotalCoins", 999);
        Riders();
        Play("send PlayerSelection BtnController Next", "send PlayerSelection BtnController Buy");
        Assert.True(Find("BuyFailed").activeSelf);
        Assert.Equal(999, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("isBIKE1Purchased"));
        Play("send PlayerSelection BtnController buyBack", "wait 0.1");
        Assert.False(Find("BuyFailed").activeSelf);
        Assert.True(Find("PlayerSelection").activeSelf && Find("RiderBuy").activeSelf);
    }

    [Fact]
    public void CycleSelectionOffersOwnedCyclesAndTheRaceRidesTheChoice()
    {
        // With only the third cycle bought, Previous from the first cycle wraps to Bicycle3 with
        // Unlock, and Next returns to the free first cycle with Play. Two more Nexts reach the
        // owned Bicycle2.
        PlayerPrefs.SetInt("isCycle2Purchased", 1);
        Riders();
        Play("send PlayerSelection BtnController Next", "send PlayerSelection BtnController PlayToBike");
        Play("send CycleSelection BtnController Previous", "wait 0.1");
        Assert.True(Find("Bicycle3").activeSelf && Find("CycleUnlock").activeSelf);
        Assert.False(Find("Bicycle0").activeSelf || Find("CyclePlay").activeSelf);
        Play("send CycleSelection BtnController Next", "wait 0.1");
        Assert.True(Find("CyclePlay").activeSelf);
        Play("send CycleSelection BtnController Next", "send CycleSelection BtnController Next", "wait 0.1");
        Assert.True(Find("CyclePlay").activeSelf && Find("Bicycle2").activeSelf);
        Play("send CycleSelection BtnController Play");
        Assert.True(Find("ModeSelection").activeSelf);
        Assert.False(Find("CycleSelection").activeSelf);
        // In the race, the cycle choice shows as the material CycleMaterial2, and the second rider
        // chosen earlier shows as Bike1.
        Play("send ModeSelection QuickRace", "wait 2.1");
        Assert.Equal("CycleMaterial2", Find("Motorbike").GetComponent<SkinnedMeshRenderer>().material.name);
        Assert.True(Find("Bike1").activeSelf);
        Assert.False(Find("Bike0").activeSelf);
    }

    [Fact]
    public void AFinishedVideoPaysAHundredCoinsAndRainsTenCoins()
    {
        Riders();
        // The popup replaces the bike display. No closes it without paying.
        Play("send VideoAd BringPopUp");
        Assert.True(Find("VideoPopup").activeSelf);
        Assert.False(Find("SelectionBikes").activeSelf);
        Play("send VideoAd No");
        Assert.False(Find("VideoPopup").activeSelf);
        // Yes pays 100 coins and scales Congratulations to 1. About 4 s later it is scaled back to
        // 0, the bikes return, and ten coin clones exist until some 2 s after that.
        Play("send VideoAd BringPopUp", "send VideoAd Yes", "wait 0.1");
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(1, Find("Congratulations").transform.localScale.x);
        Assert.False(Find("SelectionBikes").activeSelf);
        Play("wait 3.9");
        Assert.Equal(0, Find("Congratulations").transform.localScale.x);
        Assert.True(Find("SelectionBikes").activeSelf);
        Assert.Equal(10, UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Count(o => o.name == "coin(Clone)"));
        Play("wait 2.1");
        Assert.Null(Find("coin(Clone)"));
    }

    [Fact]
    public void VideosUnlockTheRiderOrCycleShown()
    {
        Riders();
        // A video unlocks what is currently shown: the second rider (key 1) after one Next, and
        // the fourth cycle (key 3) after Previous wraps from the first.
        Play("send PlayerSelection BtnController Next", "send VideoAd SimpleVedio", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("isBIKE1Purchased"));
        Assert.True(Find("RiderPlay").activeSelf);
        Play("send PlayerSelection BtnController PlayToBike", "send CycleSelection BtnController Previous", "send VideoAd SimpleVedioBike");
        Assert.Equal(1, PlayerPrefs.GetInt("isCycle3Purchased"));
    }

    [Fact]
    public void WithNoVideoReadyFailvideoShowsAndNothingIsGiven()
    {
        Environment.SetEnvironmentVariable("UNITY_ADS_NO_FILL", "1");
        try
        {
            Riders();
            Play("send PlayerSelection BtnController Next", "send VideoAd SimpleVedio", "wait 0.1");
            // Failvideo is shown by scaling it to 1 and hidden again within 3 s, and no rider is
            // unlocked.
            Assert.Equal(1, Find("Failvideo").transform.localScale.x);
            Assert.Equal(0, PlayerPrefs.GetInt("isBIKE1Purchased"));
            Play("wait 3");
            Assert.Equal(0, Find("Failvideo").transform.localScale.x);
        }
        finally
        {
            Environment.SetEnvironmentVariable("UNITY_ADS_NO_FILL", null);
        }
    }

    [Fact]
    public void QuickRaceAndHurdleModeOpenTheLoadingScreen()
    {
        // Reaching the mode selection stores GO1 as 1. Each Modes call reloads the menu, so every
        // mode button is tried from a fresh scene.
        Modes();
        Assert.Equal(1, PlayerPrefs.GetInt("GO1"));
        Play("send ModeSelection HurdleMode");
        Assert.True(Find("Loading").activeSelf);
        // The chosen mode is kept in a static field that the race scene reads later.
        Assert.Equal("HurdleMode", LevelSelection_Script.modeSelection);
        Modes();
        Play("send ModeSelection QuickRace");
        Assert.True(Find("Loading").activeSelf);
        Assert.False(Find("ModeSelection").activeSelf);
        Assert.Equal("QuickRace", LevelSelection_Script.modeSelection);
        Modes();
        Play("send ModeSelection Back");
        Assert.True(Find("PlayerSelection").activeSelf && Find("SelectionBikes").activeSelf);
        Assert.False(Find("ModeSelection").activeSelf);
    }

    [Fact]
    public void LevelModeAndTournamentOpenTheirPanels()
    {
        Modes();
        Play("send ModeSelection LevelMode");
        Assert.True(Find("LevelSelection").activeSelf);
        // The level panel's back leads to the mode selection, from which Tournament opens.
        Play("send LevelSelection Button_Controller back", "send ModeSelection Tournament");
        Assert.True(Find("Tournament").activeSelf);
        Assert.False(Find("ModeSelection").activeSelf || Find("LevelSelection").activeSelf);
        Play("send ModeSelection TourniBack");
        Assert.True(Find("ModeSelection").activeSelf);
        Assert.False(Find("Tournament").activeSelf);
        // A round button stores its number in the round pref and goes straight to loading.
        Play("send ModeSelection Tournament", "send ModeSelection Round 3");
        Assert.Equal(3, PlayerPrefs.GetInt("round"));
        Assert.True(Find("Loading").activeSelf);
        Assert.False(Find("Tournament").activeSelf);
    }

    [Fact]
    public void LevelsStayLockedUntilOpened()
    {
        // Only the exact value "open" unlocks a level: level4's "Open" stays locked, as do levels
        // without a pref.
        PlayerPrefs.SetString("level3", "open");
        PlayerPrefs.SetString("level4", "Open");
        Modes();
        Play("send ModeSelection LevelMode", "wait 0.1");
        Assert.True(Find("Level3").GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.False(Find("Lock3").GetComponent<UnityEngine.UI.Image>().enabled);
        foreach (int n in new[] { 2, 4, 10 })
        {
            Assert.False(Find("Level" + n).GetComponent<UnityEngine.UI.Button>().interactable);
            Assert.True(Find("Lock" + n).GetComponent<UnityEngine.UI.Image>().enabled);
        }
        // The word three selects level 3 and opens the loading screen.
        Play("send LevelSelection Button_Controller three");
        Assert.Equal(3, myLevelSelection.levelNumber);
        Assert.True(Find("Loading").activeSelf);
        Assert.False(Find("LevelSelection").activeSelf);
    }

    [Fact]
    public void AnyOtherLevelWordStartsLevelOne()
    {
        Modes();
        // A word the level buttons don't know, such as eleven, falls back to level 1, and the
        // GamePlay scene is the one named to load.
        Play("send ModeSelection LevelMode", "send LevelSelection Button_Controller eleven");
        Assert.Equal(1, myLevelSelection.levelNumber);
        Assert.Equal("GamePlay", LevelSelection_Script.loadedLevelName);
    }

    [Fact]
    public void LoadingShowsAnAdAndLoadsTheRaceTwoSecondsLater()
    {
        Modes();
        // The ad shows during loading, and the race scene with its FinishLine arrives between 1.9
        // and 2.1 s after the press.
        Play("send ModeSelection QuickRace", "wait 1.9");
        Assert.Contains("Unity Ads video shown: defaultZone", output.ToString());
        Assert.Null(Find("FinishLine"));
        Play("wait 0.2");
        Assert.NotNull(Find("FinishLine"));
    }
}
