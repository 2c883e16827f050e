using System;
using System.IO;
using Assets.Source.Game.Race;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with a new profile, ads ready, time running and the game's output
/// kept in log.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Scenes.Register();
        Host.scenes["empty"] = () => { };
        Host.Load("empty");
        PlayerPrefs.DeleteAll();
        Advertisement.isInitialized = true;
        Advertisement.result = ShowResult.Finished;
        Time.timeScale = 1;
        GameManager.Instance.isCareerMode = true;
        GameManager.Instance.isForLevel = false;
        GameManager.Instance.isMissionComplete = false;
        GameManager.Instance.currentMissionNumber = 0;
        Console.SetOut(log);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected static GameObject Find(string name)
    {
        return Host.Find(name);
    }

    protected static T Get<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }

    protected static void Click(string name)
    {
        Assert.True(Host.Click(Get<Button>(name)), name + " could not be pressed");
    }

    protected static Vector3 Scale(string name)
    {
        return Find(name).transform.localScale;
    }

    /// <summary>Loads the scene and runs its first frame.</summary>
    protected static void Load(string scene)
    {
        Host.Load(scene);
        Host.Frame();
    }

    protected static void Open(params string[] panels)
    {
        foreach (var panel in panels)
            Find(panel).SetActive(true);
    }

    /// <summary>Ends a race as the race code would and shows the results screen.</summary>
    protected static void Finish(int score, float distance, int overtakes, float highSpeed, float opposite)
    {
        Load("race");
        RaceMaster.instance.TotalScore = score;
        RaceMaster.instance.DistanceTraveled = distance;
        RaceMaster.instance.CloseOvertakes = overtakes;
        RaceMaster.instance.HighSpeedTime = highSpeed;
        RaceMaster.instance.OppositeDirTime = opposite;
        Open("GameOver");
        Host.Frame();
    }
}
