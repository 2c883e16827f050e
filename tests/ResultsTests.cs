/*
 * Checks the race results screen that Finish opens over the race scene with fixed race figures:
 * the numbers and cash shown, the mission reward, the score record for each game type, the
 * skip-mission button that plays an ad and unlocks the next level, and the rate button. Cash and
 * records are read back from ProfileDataContainer and level unlocks from PlayerPrefs, so each test
 * also proves what was saved.
 */
using Assets.Source.DataControl.GameData;
using Assets.Source.DataControl.Profile;
using Assets.Source.GarageSystem;
using Assets.Source.UI;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class ResultsTests : GameTest
{
    /// <summary>
    /// Text of a named label, so displayed figures are compared as strings.
    /// </summary>
    static string Shown(string name)
    {
        return Get<Text>(name).text;
    }

    [Theory]
    [InlineData(true, true, "Mission Complete", 1000)]
    [InlineData(true, false, "Mission Failed", 0)]
    [InlineData(false, true, "", 0)]
    public void ResultsShowTheRaceAndPayItsRewardsOnce(bool career, bool complete, string endLabel, int missionReward)
    {
        // The three rows cover a completed career mission, a failed one and endless play, which
        // hides the mission reward line and leaves the end label empty.
        GameManager.Instance.isCareerMode = career;
        GameManager.Instance.isMissionComplete = complete;
        GameManager.Instance.MissionReward = 1000;
        ProfileDataContainer.instance.addUserCash(100);
        Finish(5400, 1234.5f, 4, 15, 4);
        Assert.Equal(new[] { "5400", "1234.5", "4", "15", "4" }, new[] { Shown("Score"), Shown("Distance"), Shown("Overtakes"), Shown("HighSpeed"), Shown("Opposite") });
        // Expected cash is a tenth of the distance rounded down, 10 per overtake, 1 per high-speed
        // second and 2 per opposite-direction second: 123 + 40 + 15 + 8 = 186.
        Assert.Equal(new[] { "123", "40", "15", "8" }, new[] { Shown("DistanceCash"), Shown("OvertakesCash"), Shown("HighSpeedCash"), Shown("OppositeCash") });
        Assert.Equal(missionReward.ToString(), Shown("MissionReward"));
        Assert.Equal(career, Find("MissionReward").activeSelf);
        Assert.Equal(endLabel, Shown("EndLabel"));
        // The total adds the mission reward, and the profile also keeps the 100 added before the
        // race, giving 286 plus the reward.
        Assert.Equal((186 + missionReward).ToString(), Shown("TotalCash"));
        Assert.Equal(286 + missionReward, ProfileDataContainer.instance.getUserCash());
        // Recomputing the results must not pay a second time.
        Get<GameOverPanel>("GameOver").updateGameOverResults();
        Assert.Equal(286 + missionReward, ProfileDataContainer.instance.getUserCash());
    }

    [Fact]
    public void RaceScoreGoesToTheRecordOfItsGameTypeOnlyWhenItBeatsIt()
    {
        GameDataContainer.instance.gameType = GameDataContainer.GAME_TYPE.TWO_WAYS;
        // 3000 does not replace the two-way record of 5000, and the one-way record is kept apart
        // from it.
        Finish(5000, 0, 0, 0, 0);
        Finish(3000, 0, 0, 0, 0);
        GameDataContainer.instance.gameType = GameDataContainer.GAME_TYPE.ONE_WAY;
        Finish(4000, 0, 0, 0, 0);
        Assert.Equal(5000, ProfileDataContainer.instance.highestScoreTwoWays);
        Assert.Equal(4000, ProfileDataContainer.instance.highestScoreOneWay);
    }

    [Fact]
    public void SkipMissionAfterAFinishedAdUnlocksTheNextLevelAndReturnsToTheLevelSelection()
    {
        // Mission 3 with three levels unlocked is the newest mission, so skipping it after a
        // finished ad raises the count to 4.
        PlayerPrefs.SetInt("UnlockedLevels", 3);
        GameManager.Instance.currentMissionNumber = 3;
        Finish(0, 0, 0, 0, 0);
        // Time is paused first to show that the skip sets it back to 1.
        Time.timeScale = 0;
        Click("SkipMission");
        Assert.Equal(4, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.Equal(1, Time.timeScale);
        // One frame later the game is on the garage loading screen; after 4.1 s the garage opens
        // on the level selection with Level4 unlocked and Level5 still locked.
        Host.Frame();
        Assert.Equal("loadingGarage", Host.scene);
        Host.Run(4.1f);
        Assert.True(Find("LevelSelection").activeSelf);
        Assert.False(Find("Level4Lock").activeSelf);
        Assert.True(Find("Level5Lock").activeSelf);
    }

    [Fact]
    public void SkipMissionOnAnEarlierMissionOrAFailedAdChangesNothing()
    {
        PlayerPrefs.SetInt("UnlockedLevels", 3);
        // Mission 1 is below the three unlocked levels, so skipping it changes neither the count
        // nor the scene.
        GameManager.Instance.currentMissionNumber = 1;
        Finish(0, 0, 0, 0, 0);
        Click("SkipMission");
        Host.Frame();
        Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevels"));
        Assert.Equal("race", Host.scene);
        // A failed ad opens AdDialog and keeps the race scene; the failed result also carries over
        // to the garage's unlock-by-ad button.
        Advertisement.result = ShowResult.Failed;
        GameManager.Instance.currentMissionNumber = 3;
        Click("SkipMission");
        Host.Frame();
        Assert.True(Find("AdDialog").activeSelf);
        Assert.Equal("race", Host.scene);

        Load("garage");
        GarageMaster.instance.isCurrentCarUnlocked = false;
        Host.Run(0.2f);
        Click("UnlockByAd");
        Assert.True(Find("AdDialog").activeSelf);
    }

    [Fact]
    public void RateUsOpensTheStoreAddress()
    {
        Load("garage");
        Click("RateUs");
        Finish(0, 0, 0, 0, 0);
        Click("RateUs");
        // Each press logs one store page open, one in the garage and one on the results screen, so
        // exactly two appear.
        Assert.Equal(2, log.ToString().Split("OpenURL market://details?id=").Length - 1);
    }
}
