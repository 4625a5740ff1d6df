/*
 * Builds each scene in code. Register files the three builders under build indices 0, 1 and 2 in
 * call order. Each builder creates named GameObjects through Make, adds the game's components and
 * fills their public fields with the objects they work on. EngineHost.Load runs a builder with
 * messages held back and then gives Awake and OnEnable to what is active, so every field is wired
 * before any script runs. Panels made inactive get their first Awake when a script turns them on.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes built in code in place of Unity's scene files: the objects that the scripts
/// look up, with the game's components wired as the scripts expect. Build index 0 is the menu,
/// 1 the race ("GamePlay") and 2 the gesture part's drag demo.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Reordering these calls changes which scene a load by build index reaches. Registering a name
    /// again keeps its first index.
    /// </summary>
    public static void Register()
    {
        EngineHost.Register("Menu", Menu);
        EngineHost.Register("GamePlay", GamePlay);
        EngineHost.Register("DragDemo", DragDemo);
    }

    public static void Menu()
    {
        var admob = Make("Admob");
        admob.AddComponent<GoogleMobileAdsDemoScript>();
        admob.AddComponent<Ad_Controller>();
        Make("Video").AddComponent<Video>();
        // These panels start inactive, so only the menu and the ad objects are live at load.
        var bikes = Make("SelectionBikes", null, false);
        var riders = Make("PlayerSelection", null, false);
        var cycles = Make("CycleSelection", null, false);
        var modes = Make("ModeSelection", null, false);
        var levels = Make("LevelSelection", null, false);
        var loading = Make("Loading", null, false);
        loading.AddComponent<Loading>();

        var menu = Make("MainMenu");
        var main = menu.AddComponent<MainMenu_Script>();
        main.Bi_CycleSelection = riders;
        main.Menu = menu;
        main.selectionbikes = bikes;
        main.CoinsText = Label("Coins", menu);

        var rider = riders.AddComponent<PlayerSelection_Script>();
        rider.buyButton = Make("RiderBuy", riders);
        rider.playButton = Make("RiderPlay", riders);
        rider.buyPopUpSuccess = Make("BuySuccess", null, false);
        rider.buyPopUpFailed = Make("BuyFailed", null, false);
        rider.levelSelection = modes;
        // Four riders under SelectionBikes: each is active itself but not in the hierarchy until
        // SelectionBikes is shown.
        rider.BIKEMeshObjs = Many("Rider", 4, bikes, true);
        rider.selectionbikes = bikes;
        rider.Menu = menu;
        rider.BIKEPriceDisplayText = Label("RiderPrice", riders);
        rider.headingText = Label("RiderHeading", riders);
        rider.totalScore = Label("RiderCoins", riders);
        rider.infoText = Label("RiderInfo", riders);
        rider.PlayerSelection = riders;
        rider.BikeSelection = cycles;
        // BuySuccess starts inactive because buyPopUP charges BIKECost and marks the rider bought
        // in OnEnable. If the popup were active, loading the scene would run that charge.
        var bought = rider.buyPopUpSuccess.AddComponent<buyPopUP>();
        bought.playerSelection = riders;
        bought.selectionbikes = bikes;

        var cycle = cycles.AddComponent<BikeSelectionScript>();
        var showcase = Make("CycleShowCase", cycles);
        // Four cycles, so BikeSelectionScript's Next and Previous wrap over 0 to 3: Next at 3
        // gives 0, and Previous at 0 gives 3.
        cycle.cycleMeshObjs = Many("Bicycle", 4, showcase, true);
        cycle.playButton = Make("CyclePlay", cycles);
        cycle.unlockButton = Make("CycleUnlock", cycles);
        // This is modes, not levels, so Play on the cycle screen opens the mode selection.
        cycle.levelSelection = modes;
        cycle.PlayerSelection = riders;
        cycle.selectionbikes = bikes;

        var video = Make("VideoAd").AddComponent<VideoAd_Script>();
        video.Popup = Make("VideoPopup", null, false);
        video.coins = EngineHost.Prefab("coin");
        video.ShowCase = bikes;
        video.ShowCaseBike = showcase;
        video.playerSecletion = riders;
        video.bikeSelection = cycles;
        // Shown and hidden by their scale, so that GameObject.Find still reaches them.
        Make("Failvideo").AddComponent<RectTransform>().localScale = Vector3.zero;
        Make("Congratulations").AddComponent<RectTransform>().localScale = Vector3.zero;

        var mode = modes.AddComponent<LevelSelection_Script>();
        mode.loading = loading;
        mode.levelSelect = levels;
        mode.menuObj = menu;
        mode.Tourni = Make("Tournament", null, false);
        mode.DogSelection = riders;
        mode.SelectMode = modes;
        mode.selectionbikes = bikes;

        var level = levels.AddComponent<myLevelSelection>();
        level.loading = loading;
        level.modeSelectionPanel = modes;
        // Levels 2 to 10 each get a non-interactable button and a lock image; level 1 gets none.
        // The fields are found by name, so myLevelSelection needs public fields lev2 to lev10 and
        // lev2Img to lev10Img. Otherwise GetField gives null and SetValue throws.
        for (int n = 2; n <= 10; n++)
        {
            var button = Make("Level" + n, levels).AddComponent<Button>();
            button.interactable = false;
            typeof(myLevelSelection).GetField("lev" + n).SetValue(level, button);
            typeof(myLevelSelection).GetField("lev" + n + "Img").SetValue(level, Make("Lock" + n, levels).AddComponent<Image>());
        }
        Fade();
    }

    public static void GamePlay()
    {
        Make("Knockout").AddComponent<Knockout_Cycle>();
        var result = Make("GuiController").AddComponent<GuiController>();
        // Both result panels start inactive, because GuiController's Update stops at an active
        // panel and would never show a result.
        result.gameOverPanel = Make("GameOverPanel", null, false);
        result.missionCompletePanel = Make("MissionCompletePanel", null, false);
        result.missionCompletePanel.AddComponent<MissionComplete>();
        var cheer = Make("CheerSound");
        cheer.tag = "AudioCheer";
        cheer.AddComponent<AudioSource>();
        var football = Make("FootballSound");
        football.tag = "AudioFootball";
        football.AddComponent<AudioSource>();

        var track = Make("Track").AddComponent<Spline>();
        // Three straight legs of 500 each, 1500 in all, so Spline.Awake gives each of the first
        // three nodes a third and places the nodes at 0, 1/3, 2/3 and 1. At parameter 0.5 the
        // segment search stops at node 1, and the fraction is (0.5 - 1/3) / (1/3) = 0.5. That is
        // halfway from (0,0,500) to (500,0,500), giving (250,0,500).
        var corners = new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 500), new Vector3(500, 0, 500), new Vector3(500, 0, 1000) };
        track.splineNodes = new SplineNode[corners.Length];
        for (int i = 0; i < corners.Length; i++)
        {
            track.splineNodes[i] = Make("Node" + i, track.gameObject).AddComponent<SplineNode>();
            track.splineNodes[i].Position = corners[i];
        }

        // Tagged bodies and given a collider, so hit and enter inputs can reach it. EngineHost
        // delivers neither unless both sides have an enabled collider.
        var player = Make("Player");
        player.tag = "bodies";
        player.AddComponent<Collider>();
        player.AddComponent<PlayerAnimator>().buttonArray = Many("Meter", 11, player, false);
        var bike = Make("Motorbike", player);
        bike.AddComponent<Collider>();
        bike.AddComponent<SkinnedMeshRenderer>();
        var animators = new Transform[4];
        for (int i = 0; i < animators.Length; i++)
        {
            animators[i] = Make("RiderAnimator" + i, bike).AddComponent<Animator>().transform;
        }
        var tricks = bike.AddComponent<Example>();
        tricks.firstChild = animators;
        // DestroyCoin goes on the prefab itself, so every clone of PrefabScore carries it.
        tricks.scores = EngineHost.Prefab("PrefabScore");
        tricks.scores.AddComponent<DestroyCoin>();
        bike.AddComponent<TiltAnimationScript>().firstChild = animators[0];
        bike.AddComponent<PlayerCycleActive>().PlayerCycle = Many("Bike", 4, bike, false);
        var paint = bike.AddComponent<cycleMaterialChanger>();
        paint.cycleMat = new Material[4];
        for (int i = 0; i < paint.cycleMat.Length; i++)
        {
            paint.cycleMat[i] = new Material { name = "CycleMaterial" + i };
        }

        // Five computer riders, Cycle 2 to Cycle 6; the space in each name means input lines must
        // quote it. With AIAnimator's default speed of 0.02 and Once, each rider reaches the end
        // of the track after 1 / 0.02 = 50 seconds of game time and stays there.
        for (int n = 2; n <= 6; n++)
        {
            var computer = Make("Cycle " + n);
            computer.AddComponent<Collider>();
            computer.AddComponent<AIAnimator>().spline = track;
        }
        var splineRider = Make("SplineRider").AddComponent<PlayerAnimator1>();
        splineRider.spline = track;
        splineRider.speed = 0.015f;
        splineRider.buttonArray = Many("SplineMeter", 5, splineRider.gameObject, false);

        var timer = Make("StartTimer").AddComponent<Start_timer>();
        timer.font = new GUIStyle();
        timer.btntexture = Make("StartTexture", null, false);
        var clock = Make("Clock");
        clock.AddComponent<CountDown>().text = clock.AddComponent<Text>();
        var finish = Make("FinishLine");
        finish.AddComponent<Collider>();
        finish.AddComponent<LapSystem>().Lapcounter = Label("LapText", null);
        // No field here holds it, so only a lookup by name reaches it.
        Label("Text_Coin", null);
        var number = Make("LevelNumber");
        number.AddComponent<Text>();
        number.AddComponent<levelNumber>();
        Make("Throttle").AddComponent<TouchButtonlogic>();
        var cameras = Make("IntroCameras").AddComponent<Switch_Cam>();
        cameras.Cams = Many("IntroCamera", 3, null, false);
        cameras.cameraMain = Make("MainCamera", null, false);
        var hurdle = Make("Hurdle");
        hurdle.AddComponent<Collider>();
        hurdle.AddComponent<hurdleCollisionCheck>();
        // These zones have colliders only, with no script. They can be the other side of an enter
        // or hit input, but they handle nothing themselves.
        foreach (var zone in new[] { "LeftZone", "RightZone", "AcrobeZone" })
        {
            Make(zone).AddComponent<Collider>();
        }
        Make("Screenshot").AddComponent<TakeScreenshot>();
        Make("EasyGesture").AddComponent<EasyGesture>();
        Fade();
    }

    public static void DragDemo()
    {
        Make("EasyGesture").AddComponent<EasyGesture>();
        Make("Cube").AddComponent<DragExample>();
    }

    static void Fade()
    {
        Make("Fade").AddComponent<PanelFadeOut>().fade = Make("FadePanel", null, false);
    }

    /// <summary>
    /// The parent is set before SetActive, so a child of an inactive panel is inactive in the
    /// hierarchy from the start. Refresh does nothing while a scene is being built, so these
    /// objects get their messages only after the builder returns.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Each name gets the index as a suffix: Many("Rider", 4, …) makes Rider0 to Rider3.
    /// </summary>
    static GameObject[] Many(string name, int count, GameObject parent, bool active)
    {
        var all = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            all[i] = Make(name + i, parent, active);
        }
        return all;
    }

    static Text Label(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }
}
