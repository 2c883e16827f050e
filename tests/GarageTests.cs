/*
 * Drives the garage scene and checks what the player sees and pays there: the bottom bar's buttons
 * for locked, priced and free selections, paint purchases that survive a reload, slot buttons that
 * play a sound and raise static events, and the rewarded-video button. Each test loads the scene,
 * then changes GarageMaster or Advertisement state or clicks a named button. It lets frames run
 * with Host.Run or Host.Frame before asserting, because the UI reacts frame by frame. Cash is read
 * back through ProfileDataContainer, whose stored data the base clears before each test.
 */
using Assets.Source.DataControl.Profile;
using Assets.Source.GarageSystem;
using Assets.Source.UI.Base;
using Assets.Source.UI.Components;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
    /// <summary>
    /// Reads the body colour of a named car from the renderer of BodyMesh under the car's second
    /// child, which is where the paint tests look for an applied colour.
    /// </summary>
    static Color BodyColor(string car)
    {
        return Find(car).transform.GetChild(1).FindChild("BodyMesh").GetComponent<Renderer>().sharedMaterial.color;
    }

    [Fact]
    public void GarageBarFollowsTheSelectedCar()
    {
        Load("garage");
        var garage = GarageMaster.instance;
        // A locked car greys out and disables Play and swaps the navigation for the unlock panel;
        // 0.2 s of frames lets the bar react.
        garage.isCurrentCarUnlocked = false;
        Host.Run(0.2f);
        Assert.False(Get<Button>("Play").interactable);
        Assert.Equal(Color.gray, Get<Image>("Play").color);
        Assert.False(Find("Buy").activeSelf);
        Assert.True(Find("UnlockPanel").activeSelf);
        Assert.False(Find("Navigation").activeSelf);

        garage.isCurrentCarUnlocked = true;
        // An unlocked car with a priced wheel selected shows Buy in place of Play.
        garage.selectedWheelPrice = 300;
        Host.Run(0.2f);
        Assert.True(Find("Buy").activeSelf);
        Assert.False(Find("Play").activeSelf);
        Assert.True(Find("Navigation").activeSelf);
        Assert.False(Find("UnlockPanel").activeSelf);

        garage.selectedWheelPrice = 0;
        // Index 1 is the last car in this scene, so NextCar greys out while PrevCar stays usable;
        // index 0 mirrors this at the other end.
        garage.carSelectionIndex = 1;
        Host.Run(0.2f);
        Assert.True(Get<Button>("Play").interactable);
        Assert.Equal(Color.green, Get<Image>("Play").color);
        Assert.False(Find("Buy").activeSelf);
        Assert.True(Get<Button>("PrevCar").interactable);
        Assert.False(Get<Button>("NextCar").interactable);
        Assert.Equal(Color.gray, Get<Image>("NextCar").color);
        garage.carSelectionIndex = 0;
        Host.Run(0.2f);
        Assert.False(Get<Button>("PrevCar").interactable);
        Assert.Equal(Color.gray, Get<Image>("PrevCar").color);
        Assert.True(Get<Button>("NextCar").interactable);
    }

    [Fact]
    public void PaintIsBoughtOnceSavedAndRestored()
    {
        var red = new Color(1, 0, 0);
        // With 1000 cash, Paint1 costs 500 and leaves 500; pressing the owned paint again costs
        // nothing, and with 500 left Paint2 is neither charged, unlocked nor applied.
        ProfileDataContainer.instance.addUserCash(1000);
        Load("garage");
        Click("Paint1");
        Assert.Equal(500, ProfileDataContainer.instance.getUserCash());
        Assert.False(Find("Paint1Lock").activeSelf);
        Assert.False(Find("Paint1Price").activeSelf);
        Assert.Equal(red, BodyColor("Roadster"));
        Click("Paint1");
        Assert.Equal(500, ProfileDataContainer.instance.getUserCash());
        Click("Paint2");
        Assert.Equal(500, ProfileDataContainer.instance.getUserCash());
        Assert.True(Find("Paint2Lock").activeSelf);
        Assert.Equal(red, BodyColor("Roadster"));

        // Reloading the scene proves the purchase and colour were saved; the unpainted Muscle
        // stays white, and Play with index 1 passes its name to GameManager.
        Load("garage");
        Assert.False(Find("Paint1Lock").activeSelf);
        Assert.Equal(red, BodyColor("Roadster"));
        Assert.Equal(Color.white, BodyColor("Muscle"));
        GarageMaster.instance.carSelectionIndex = 1;
        Click("Play");
        Assert.Equal("Muscle", GameManager.Instance.selectedCarName);
    }

    [Fact]
    public void SlotButtonClickPlaysTheSoundAndRaisesItsEventWithItsData()
    {
        Load("garage");
        object wheel = null, upgrade = null;
        BaseSlotButton.onButton onWheel = data => wheel = data, onUpgrade = data => upgrade = data;
        WheelButton.onWheelSelect += onWheel;
        UpgradeButton.onUpgradeSelect += onUpgrade;
        var sound = Get<AudioSource>("Audio");
        Click("Wheel");
        Assert.True(sound.isPlaying);
        // Reset so the next assertion proves the Upgrade click started the sound by itself.
        sound.isPlaying = false;
        Click("Upgrade");
        Assert.True(sound.isPlaying);
        // The handlers come off the static events before asserting, so a failing assert cannot
        // leave them attached for later tests.
        WheelButton.onWheelSelect -= onWheel;
        UpgradeButton.onUpgradeSelect -= onUpgrade;
        Assert.Equal("ChromeWheels", wheel);
        Assert.Equal(UpgradeButton.UPGRADE_TYPE.SPEED, upgrade);

        // With no handler left, the click writes a warning to the console, which the base
        // redirects into log.
        Click("Wheel");
        Assert.Contains("Warning: No Listeners found for event 'onWheelSelect'", log.ToString());
    }

    [Fact]
    public void RewardedVideoPaysOnlyForAFinishedAd()
    {
        // Ads start uninitialised, so loading logs the banner message, yet the button still works
        // and a finished ad pays 1000 into the empty profile.
        Advertisement.isInitialized = false;
        Load("garage");
        Assert.Contains("Admob banner", log.ToString());
        Assert.True(Get<Button>("WatchAd").interactable);
        Click("WatchAd");
        Assert.Equal(1000, ProfileDataContainer.instance.getUserCash());

        // Skipped and failed ads both pay nothing; only the failed one opens AdDialog.
        Advertisement.result = ShowResult.Skipped;
        Click("WatchAd");
        Assert.Equal(1000, ProfileDataContainer.instance.getUserCash());
        Assert.False(Find("AdDialog").activeSelf);
        Advertisement.result = ShowResult.Failed;
        Click("WatchAd");
        Assert.Equal(1000, ProfileDataContainer.instance.getUserCash());
        Assert.True(Find("AdDialog").activeSelf);

        // After a frame runs with ads uninitialised, the button can no longer be pressed at all.
        Advertisement.isInitialized = false;
        Host.Frame();
        Assert.False(Host.Click(Get<Button>("WatchAd")));
    }
}
