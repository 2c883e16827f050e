/*
 * Exercises the level-selection menus reached from the garage: the career or endless choice and
 * the Next buttons that open the matching panel, career levels that write mission data into
 * GameManager, map purchases and map choice, and the game type choice with its best-score labels.
 * Panels are opened directly with Open when a test does not need the clicks that lead there.
 * Chosen buttons are checked by their scale after 0.4 s of frames, so highlight animations have
 * finished. Unlocked levels and map purchases are stored in PlayerPrefs before the scene loads.
 */
using Assets.Source.DataControl.GameData;
using Assets.Source.DataControl.Profile;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// The five map buttons, used to reset and then check every scale in the map choice test.
    /// </summary>
    static readonly string[] maps = { "City", "IceLand", "Desert", "Snow", "Bridge" };

    [Fact]
    public void ModeChoiceSetsCareerModeAndNextOpensItsPanel()
    {
        // Nine unlocked levels, the count at which the reload test finds Endless enabled.
        PlayerPrefs.SetInt("UnlockedLevels", 9);
        Load("garage");
        Click("Play");
        Click("Endless");
        Host.Run(0.4f);
        Assert.False(GameManager.Instance.isCareerMode);
        // The chosen mode grows to 1.1 by 1.2, while the other is later checked back at 1.
        Assert.Equal(new Vector3(1.1f, 1.2f, 1), Scale("Endless"));
        Click("Next");
        Assert.True(Find("GameTypePanel").activeSelf);
        Assert.False(Find("CareerPanel").activeSelf);

        // Closed by hand so the following checks show which panel each Next button opens.
        Find("GameTypePanel").SetActive(false);
        Click("Career");
        Host.Run(0.4f);
        Assert.True(GameManager.Instance.isCareerMode);
        Assert.Equal(new Vector3(1.1f, 1.2f, 1), Scale("Career"));
        Assert.Equal(new Vector3(1, 1, 1), Scale("Endless"));
        Click("Next");
        Assert.True(Find("CareerPanel").activeSelf);
        Assert.False(Find("GameTypePanel").activeSelf);
        // LevelNext leads on from the career levels to the game type panel.
        Click("LevelNext");
        Assert.True(Find("GameTypePanel").activeSelf);
        Assert.False(Find("CareerPanel").activeSelf);
    }

    [Fact]
    public void LevelChoiceWritesTheMissionAndEnlargesOnlyThePressedLevel()
    {
        // With two levels unlocked, Level2 is open and Level3 still locked.
        PlayerPrefs.SetInt("UnlockedLevels", 2);
        Load("garage");
        Assert.False(Find("Level2Lock").activeSelf);
        Assert.True(Find("Level3Lock").activeSelf);
        Open("LevelSelection", "CareerPanel");
        var game = GameManager.Instance;

        // Level4 stores mission index 3, one less than its label, along with its type, reward,
        // target and time limit; the objective text repeats the 7 cars and 4:15.
        Click("Level4");
        Assert.Equal(new object[] { "OvertakeMission", 2300, 7, 4, 15, "Overtake 7 Cars in 4:15", 3 },
            new object[] { game.modeType, game.MissionReward, game.totalOvertakes, game.missionMinutes, game.missionSeconds, game.objective, game.currentMissionNumber });
        Host.Run(0.4f);
        Click("Level2");
        // Level2 is a distance mission: 2500 in flagDistance matches the 2.5KM in its objective,
        // and its index is 1.
        Assert.Equal(new object[] { "CoverDistance", 1300, 2500, 7, 3, 10, "Ride 2.5KM 3:10", 1 },
            new object[] { game.modeType, game.MissionReward, game.flagDistance, game.totalOvertakes, game.missionMinutes, game.missionSeconds, game.objective, game.currentMissionNumber });
        Host.Run(0.4f);
        Assert.Equal(new Vector3(1, 1, 1), Scale("Level4"));
        // Only the last pressed level keeps the 1.3 enlargement; Level4 is back to 1.
        Assert.Equal(new Vector3(1.3f, 1.3f, 1), Scale("Level2"));

        // Out-of-range level numbers on both sides leave the Level2 mission in place.
        Get<CustomScripts>("CustomScripts").SetLevelData(20);
        Get<CustomScripts>("CustomScripts").SetLevelData(-1);
        Assert.Equal(1, game.currentMissionNumber);
        Assert.Equal("CoverDistance", game.modeType);
    }

    [Fact]
    public void MapIsBoughtOnceWithEnoughCashAndStaysOpenOnReload()
    {
        // With 3500 cash, pressing the Desert lock takes nothing, while IceLand costs 3000, leaves
        // 500 and enables its button.
        ProfileDataContainer.instance.addUserCash(3500);
        Load("garage");
        Open("LevelSelection", "MapPanel");
        Click("DesertLock");
        Assert.Equal(3500, ProfileDataContainer.instance.getUserCash());
        Assert.True(Find("DesertLock").activeSelf);
        Click("IceLandLock");
        Assert.Equal(500, ProfileDataContainer.instance.getUserCash());
        Assert.False(Find("IceLandLock").activeSelf);
        Assert.True(Get<Button>("IceLand").enabled);
        // Unlocking the bought map again does not charge the 3000 just added.
        ProfileDataContainer.instance.addUserCash(3000);
        Get<Custom2>("Custom2").UnLockIsLandHighway();
        Assert.Equal(3500, ProfileDataContainer.instance.getUserCash());

        PlayerPrefs.SetInt("UnlockedLevels", 9);
        // isForLevel makes the garage open straight on the level selection, not the garage panel.
        GameManager.Instance.isForLevel = true;
        Load("garage");
        Assert.True(Find("LevelSelection").activeSelf);
        Assert.False(Find("GaragePanel").activeSelf);
        // At nine unlocked levels Endless is open; the bought IceLand stays open after the reload
        // while Desert stays disabled.
        Assert.True(Get<Button>("Endless").enabled);
        Assert.False(Find("EndlessLock").activeSelf);
        Assert.True(Get<Button>("IceLand").enabled);
        Assert.False(Find("IceLandLock").activeSelf);
        Assert.False(Get<Button>("Desert").enabled);
    }

    [Theory]
    [InlineData("City", GameDataContainer.WORLD_TYPE.WORLD_A, "")]
    [InlineData("IceLand", GameDataContainer.WORLD_TYPE.WORLD_B, "")]
    [InlineData("Desert", GameDataContainer.WORLD_TYPE.WORLD_C, "")]
    [InlineData("Snow", GameDataContainer.WORLD_TYPE.WORLD_D, "SnowWorld")]
    [InlineData("Bridge", GameDataContainer.WORLD_TYPE.WORLD_E, "RainWorld")]
    public void MapChoiceHighlightsOnlyItsButtonAndPicksItsWorld(string map, GameDataContainer.WORLD_TYPE world, string worldName)
    {
        // Every map key gets the same stored value before loading, so each map, City included, is
        // tried under identical stored state.
        foreach (var key in new[] { "DesertMap", "IsLandMap", "SnowMap", "BridgeMap" })
            PlayerPrefs.SetInt(key, 6676);
        Load("garage");
        Open("LevelSelection", "MapPanel");
        foreach (var other in maps)
            Find(other).transform.localScale = new Vector3(1.3f, 1.3f, 1);
        // A marker value, so the check shows the click wrote the world name; City, IceLand and
        // Desert set it to an empty string.
        GameManager.Instance.worldType = "none";
        Click(map);
        Host.Run(0.4f);
        foreach (var other in maps)
        {
            var scale = other == map ? 1.1f : 1f;
            Assert.Equal(new Vector3(scale, scale, 1), Scale(other));
        }
        Assert.Equal(world, GameDataContainer.instance.worldType);
        Assert.Equal(worldName, GameManager.Instance.worldType);
    }

    [Fact]
    public void GameTypeChoiceSetsTheTypeHighlightsItAndBestScoresFollowTheProfile()
    {
        // The records are set before loading so the labels can show them once the scene is up.
        ProfileDataContainer.instance.setHighestScoreOneWay(700);
        ProfileDataContainer.instance.setHighestScoreTwoWays(900);
        Load("garage");
        Open("LevelSelection", "GameTypePanel");
        Click("TwoWays");
        Host.Run(0.4f);
        Assert.Equal(GameDataContainer.GAME_TYPE.TWO_WAYS, GameDataContainer.instance.gameType);
        Assert.Equal(new Vector3(1.1f, 1.1f, 1), Scale("TwoWays"));
        Click("OneWay");
        Host.Run(0.4f);
        Assert.Equal(GameDataContainer.GAME_TYPE.ONE_WAY, GameDataContainer.instance.gameType);
        Assert.Equal(new Vector3(1.1f, 1.1f, 1), Scale("OneWay"));
        Assert.Equal(new Vector3(1, 1, 1), Scale("TwoWays"));
        Assert.Equal("700", Get<Text>("BestOneWay").text);
        Assert.Equal("900", Get<Text>("BestTwoWays").text);
        // A raised one-way record shows after one frame, so the label follows the profile while
        // the scene runs, not only at load.
        ProfileDataContainer.instance.setHighestScoreOneWay(800);
        Host.Frame();
        Assert.Equal("800", Get<Text>("BestOneWay").text);
    }
}
