// The scenes, built in code as the scene files would hold them: the game's own components, their fields
// wired as in the inspector and each button's OnClick joined to the handler the scene calls.
using Assets.Source.Audio.Components;
using Assets.Source.DataControl.CarsData.Components;
using Assets.Source.DataControl.VehiclesData;
using Assets.Source.Game.Race;
using Assets.Source.GarageSystem;
using Assets.Source.Loading;
using Assets.Source.UI;
using Assets.Source.UI.Components;
using Assets.Source.UI.Loading.Base;
using I2.Loc;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Each entry is the builder Host.Load runs for that name. Program loads "start" first, and the
    /// Race button loads "loadingRace", so those names must match.
    /// </summary>
    public static void Register()
    {
        Host.scenes["start"] = () => Make("Start").AddComponent<LoadGarageScene>();
        Host.scenes["loadingGarage"] = () => LoadingScreen(BaseLoadingScreen.LOADING_TARGET.GARAGE_SCENE);
        Host.scenes["loadingRace"] = () => LoadingScreen(BaseLoadingScreen.LOADING_TARGET.RACE_SCENE);
        Host.scenes["garage"] = Garage;
        Host.scenes["race"] = Race;
    }

    /// <summary>
    /// GameObject's constructor adds the object to Host.objects. The object is parented before
    /// SetActive so that activeInHierarchy follows its parent. While a scene is being built,
    /// SetActive wakes nothing, and Host.Load wakes the roots afterwards. An object made inactive
    /// is woken only when it is later activated.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var gameObject = new GameObject(name);
        if (parent)
            gameObject.transform.SetParent(parent.transform);
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// T needs a parameterless constructor because AddComponent creates it with new.
    /// </summary>
    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component, new()
    {
        return Make(name, parent, active).AddComponent<T>();
    }

    /// <summary>
    /// With a null handler the button has no listener from here, yet Host.Click still accepts it
    /// and returns true.
    /// </summary>
    static Button Button(string name, GameObject parent, UnityAction onClick)
    {
        var button = Add<Button>(name, parent);
        if (onClick != null)
            button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// The loading scenes differ only in the target: "loadingGarage" passes GARAGE_SCENE and
    /// "loadingRace" passes RACE_SCENE. Loading and Indicator are separate roots; the indicator
    /// holds Anchor, which holds Spinner, which holds the Fill image.
    /// </summary>
    static void LoadingScreen(BaseLoadingScreen.LOADING_TARGET target)
    {
        Make("Loading").AddComponent<Loading>().loadingTarget = target;
        var indicator = Make("Indicator").AddComponent<Indicator>();
        indicator.anchorIndicator = Make("Anchor", indicator.gameObject);
        indicator.loadingPanel = Make("Spinner", indicator.anchorIndicator).transform;
        indicator.loadingIndicator = Add<Image>("Fill", indicator.loadingPanel.gameObject);
    }

    /// <summary>
    /// Every field is wired while Host.building is true, so no Awake runs until the whole scene
    /// exists. Host.Load then wakes the roots in creation order. Because Audio and GarageMaster are
    /// the first two roots, their Awake sets AudioObject.instance and GarageMaster.instance before
    /// any later root wakes.
    /// </summary>
    static void Garage()
    {
        var audio = Make("Audio").AddComponent<AudioObject>();
        audio.audioSource = audio.gameObject.AddComponent<AudioSource>();
        audio.clickSound = new AudioClip();
        var garage = Make("GarageMaster").AddComponent<GarageMaster>();
        // The garage opens with its current car unlocked.
        garage.isCurrentCarUnlocked = true;
        // Two data slots, one for each of the two cars created below.
        Make("CarsResources").AddComponent<CarsResourcesContainer>().carsDataSlots = new[] { new CarDataSlot(), new CarDataSlot() };
        // Each car holds a Wheels child and a Body child, and the body holds a BodyMesh with a
        // Renderer. The cars enter garageCars in this order, so Roadster is index 0 and Muscle is
        // index 1.
        foreach (var carName in new[] { "Roadster", "Muscle" })
        {
            var car = Make(carName);
            Make(carName + "Wheels", car);
            Add<Renderer>("BodyMesh", Make(carName + "Body", car));
            garage.garageCars.Add(car);
        }

        var custom2 = Make("Custom2").AddComponent<Custom2>();
        var scripts = Make("CustomScripts").AddComponent<CustomScripts>();
        // Only the garage panel starts visible; the level selection and the ad dialog start
        // hidden.
        var garagePanel = custom2.garagePanel = Make("GaragePanel");
        var levelPanel = custom2.levelSelectionPanel = Make("LevelSelection", null, false);
        var adDialog = custom2.videoAdNotAvialableDialog = Make("AdDialog", null, false);

        var paint = Make("PaintPanel", garagePanel).AddComponent<CustomPaintPanel>();
        paint.customCars = garage.garageCars.ToArray();
        // Colours and prices share an index, so paint 0 (white) is free and paint 3 costs 3000.
        paint.customColors = new[] { Color.white, new Color(1, 0, 0), new Color(0, 0, 1), new Color(0, 0, 0) };
        paint.paintPrice = new[] { 0, 500, 1500, 3000 };
        paint.paintButton = new Transform[paint.paintPrice.Length];
        for (int i = 0; i < paint.paintPrice.Length; i++)
        {
            // The loop variable is copied because every lambda would otherwise capture the same i
            // and see 4 once the loop ends.
            int index = i;
            var button = Button("Paint" + i, paint.gameObject, () => paint.SetPaint(index)).gameObject;
            // Lock and Price are shown for every paint except the first, since the first is free.
            Make("Paint" + i + "Lock", button, i > 0);
            Make("Paint" + i + "Price", button, i > 0);
            // paintButton is indexed like paintPrice and customColors.
            paint.paintButton[i] = button.transform;
        }

        var controls = Make("ControlPanel", garagePanel).AddComponent<ControlPanel>();
        // Play sends the chosen paint first and then swaps the garage panel for the level
        // selection.
        controls.playButton = Button("Play", controls.gameObject, () =>
        {
            paint.SendPaint();
            garagePanel.SetActive(false);
            levelPanel.SetActive(true);
        });
        controls.playButtonImage = controls.playButton.gameObject.AddComponent<Image>();
        // Buy and the car arrows get no handler here.
        controls.buyButton = Button("Buy", controls.gameObject, null);
        controls.navigationPanel = Make("Navigation", controls.gameObject);
        controls.prevCarButton = Button("PrevCar", controls.navigationPanel, null);
        controls.prevCarButtonImage = controls.prevCarButton.gameObject.AddComponent<Image>();
        controls.nextCarButton = Button("NextCar", controls.navigationPanel, null);
        controls.nextCarButtonImage = controls.nextCarButton.gameObject.AddComponent<Image>();
        controls.unlockPanel = Make("UnlockPanel", controls.gameObject, false);
        Button("UnlockByAd", controls.unlockPanel, () => controls.ShowAd());
        // The garage's ad dialog and RewardedVideo's ad dialog are one object, so either one can
        // show it.
        controls.videoAdNotAvailableDialog = adDialog;

        var video = Make("WatchAd", garagePanel).AddComponent<RewardedVideo>();
        video.watchAd_Button = video.gameObject.AddComponent<Button>();
        video.watchAd_Button.onClick.AddListener(video.ShowRewardAd);
        video.vidoeAdNotAvialableDialog = adDialog;
        video.gameId = "1000000";

        // The Button is added before the slot component because BaseSlotButton.Awake looks the
        // Button up to join its click. initializeButton runs here, during the build, before that
        // Awake.
        var wheel = Add<Button>("Wheel", garagePanel).gameObject.AddComponent<WheelButton>();
        wheel.lockImage = Make("WheelLock", wheel.gameObject, false);
        wheel.mainImage = Add<Image>("WheelImage", wheel.gameObject);
        wheel.overlayImage = Add<Image>("WheelOverlay", wheel.gameObject);
        wheel.initializeButton("ChromeWheels");
        var upgrade = Add<Button>("Upgrade", garagePanel).gameObject.AddComponent<UpgradeButton>();
        upgrade.mainImage = Add<Image>("UpgradeImage", upgrade.gameObject);
        upgrade.overlayImage = Add<Image>("UpgradeOverlay", upgrade.gameObject);
        upgrade.upgradeFullImage = Add<Image>("UpgradeFull", upgrade.gameObject, false);
        upgrade.upgradePrice = Add<Text>("UpgradePrice", upgrade.gameObject);
        upgrade.initializeButton(UpgradeButton.UPGRADE_TYPE.SPEED);

        scripts.careerButton = Button("Career", levelPanel, scripts.SetCareerModeTrue).gameObject;
        custom2.endlessModeButton = Button("Endless", levelPanel, scripts.SetCareerModeFalse);
        // Disabled, so Host.Click refuses Endless until something enables the button.
        custom2.endlessModeButton.enabled = false;
        scripts.endlessButton = custom2.endlessModeButton.gameObject;
        custom2.lockEndlessMode = Make("EndlessLock", scripts.endlessButton);
        Button("Next", levelPanel, scripts.NextButton);

        scripts.careerPanel = Make("CareerPanel", levelPanel, false);
        // Twenty levels. Button "Level1" passes 0 to SetLevelData, so the button name is one
        // higher than the index. levels[i] holds the button's Lock child, not the button.
        scripts.levels = new GameObject[20];
        for (int i = 0; i < scripts.levels.Length; i++)
        {
            int number = i;
            var level = Button("Level" + (i + 1), scripts.careerPanel, () => scripts.SetLevelData(number)).gameObject;
            scripts.levels[i] = Make("Level" + (i + 1) + "Lock", level);
        }
        Button("LevelNext", scripts.careerPanel, scripts.LevelNextButton);

        // The game-type and map panels start hidden inside the level selection.
        var gameType = Make("GameTypePanel", levelPanel, false).AddComponent<GameTypePanel>();
        scripts.gameTypePanel = gameType.gameObject;
        gameType.oneWayButton = Button("OneWay", gameType.gameObject, gameType.selectGameTypeOneWay).gameObject;
        gameType.twoWayButton = Button("TwoWays", gameType.gameObject, gameType.selectGameTypeTwoWays).gameObject;
        gameType.highestScoreOneWayText = Add<Text>("BestOneWay", gameType.gameObject);
        gameType.highestScoreTwoWaysText = Add<Text>("BestTwoWays", gameType.gameObject);

        var maps = Make("MapPanel", levelPanel, false);
        // TypeNext only reveals the map panel.
        Button("TypeNext", gameType.gameObject, () => maps.SetActive(true));
        var location = maps.AddComponent<LocationPanel>();
        var highlight = maps.AddComponent<CustomLocation>();
        // Each map button first calls CustomLocation's highway method for its map, then
        // LocationPanel's matching chooseLocationWorld method.
        highlight.cityButton = Button("City", maps, () => { highlight.CityHighWay(); location.chooseLocationWorldA(); }).gameObject;
        custom2.isLandMapButton = Button("IceLand", maps, () => { highlight.IceLandHighWay(); location.chooseLocationWorldB(); });
        custom2.desertMapButton = Button("Desert", maps, () => { highlight.DesertHighWay(); location.chooseLocationWorldC(); });
        custom2.snowMapButton = Button("Snow", maps, () => { highlight.SnowHighWay(); location.chooseLocationWorldD(); });
        custom2.bridgeMapButton = Button("Bridge", maps, () => { highlight.BridgeHighWay(); location.chooseLocationWorldE(); });
        highlight.iceLandButton = custom2.isLandMapButton.gameObject;
        highlight.desertButton = custom2.desertMapButton.gameObject;
        highlight.snowButton = custom2.snowMapButton.gameObject;
        highlight.bridgeButton = custom2.bridgeMapButton.gameObject;
        // Only City starts pressable; the other four maps are disabled, and each has its own lock
        // button next to it.
        custom2.isLandMapButton.enabled = custom2.desertMapButton.enabled = custom2.snowMapButton.enabled = custom2.bridgeMapButton.enabled = false;
        custom2.islandLockButton = Button("IceLandLock", maps, custom2.UnLockIsLandHighway).gameObject;
        custom2.desertLockButton = Button("DesertLock", maps, custom2.UnLockDesertHighway).gameObject;
        custom2.snowLockButton = Button("SnowLock", maps, custom2.UnLockSnowHighway).gameObject;
        custom2.bridgeLockButton = Button("BridgeLock", maps, custom2.UnLockBridgeHighway).gameObject;
        // LoadScene only queues the load, and Host.Frame carries it out at the end of the next
        // frame, so the new scene appears only after a wait.
        Button("Race", maps, () => SceneManager.LoadScene("loadingRace"));
        Button("RateUs", garagePanel, custom2.RateUs);
    }

    /// <summary>
    /// The RaceMaster root wakes when the scene loads and sets RaceMaster.instance. GameOver is
    /// built inactive and wakes only when the finish command activates it.
    /// </summary>
    static void Race()
    {
        Make("RaceMaster").AddComponent<RaceMaster>();
        var panel = Make("GameOver", null, false).AddComponent<GameOverPanel>();
        var results = panel.gameObject;
        panel.totalScoreText = Add<Text>("Score", results);
        panel.totalDistanceText = Add<Text>("Distance", results);
        panel.closeOvertakesCount = Add<Text>("Overtakes", results);
        panel.keepAboveText = Add<Text>("HighSpeed", results);
        panel.oppositeDirection = Add<Text>("Opposite", results);
        panel.totalDistanceRewardText = Add<Text>("DistanceCash", results);
        panel.closeOvertakesCountRewardText = Add<Text>("OvertakesCash", results);
        panel.keepAboveRewardText = Add<Text>("HighSpeedCash", results);
        panel.oppositeDirectionRewardText = Add<Text>("OppositeCash", results);
        panel.totalCashRewardText = Add<Text>("TotalCash", results);
        panel.missionRewardLableObj = Make("MissionRewardLabel", results, false);
        // The mission reward label and text start hidden.
        panel.missionRewardText = Add<Text>("MissionReward", results, false);
        panel.missionRewadTextObj = panel.missionRewardText.gameObject;
        panel.endLable = Add<Text>("EndLabel", results);
        // Localize is added after the Text because SetTerm writes its term into this object's
        // Text.
        panel.endLable.gameObject.AddComponent<Localize>();
        panel.nextMissionButton = Button("NextMission", results, panel.LoadLevelScene).gameObject;
        panel.skipMissionButton = Button("SkipMission", results, panel.SkipMission).gameObject;
        Button("RateUs", results, panel.RateUs);
        panel.videoAdNotAvailabelDialog = Make("AdDialog", results, false);
    }
}
