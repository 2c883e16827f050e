/*
 * Runs the career menu: game-mode buttons, the level list and mission setup. SetCareerModeTrue and
 * SetCareerModeFalse highlight one mode button and store the choice in
 * GameManager.Instance.isCareerMode; NextButton later reads that flag to open either the career
 * panel or the game type panel. Start hides the first UnlockedLevels entries of levels, which are
 * the lock covers over level buttons. SetLevelData is called with a level number from a button. It
 * writes that level's mode, reward, limits and objective text into the GameManager singleton,
 * enlarges the pressed button and shrinks the one pressed before it.
 */
using UnityEngine;
using Assets.Source.DataControl.Profile;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class CustomScripts : MonoBehaviour
{
    public GameObject gameTypePanel;
    public GameObject careerPanel;
    public GameObject careerButton;
    public GameObject endlessButton;
    /// <summary>
    /// Holds the last level button picked through SetLevelData, so the next pick can shrink it back
    /// to normal size.
    /// </summary>
    private GameObject selectedLevelButton;
    public GameObject[] levels = new GameObject[0];
    private int reward;
    private int distance;
    private int minutes;
    private int seconds;
    private int type;
    public float scaleSpeed = 0.3f;

    public void SetCareerModeTrue()
    {
        // Scales y more than x (1.1 by 1.2) on the chosen mode button, and returns the other to 1
        // over scaleSpeed seconds.
        LeanTween.scale(careerButton, new Vector3(1.1f, 1.2f, 1f), scaleSpeed);
        LeanTween.scale(endlessButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        AdmobController.instance.ShowBanner();
        GameManager.Instance.isCareerMode = true;
    }
    public void SetCareerModeFalse()
    {
        LeanTween.scale(endlessButton, new Vector3(1.1f, 1.2f, 1f), scaleSpeed);
        LeanTween.scale(careerButton, new Vector3(1f, 1f, 1f), scaleSpeed);
        AdmobController.instance.ShowBanner();
        GameManager.Instance.isCareerMode = false;

    }

    /// <summary>
    /// isCareerMode starts true in GameManager, so pressing Next before choosing a mode opens the
    /// career panel.
    /// </summary>
    public void NextButton()
    {
        if(GameManager.Instance.isCareerMode)
        careerPanel.SetActive(true);
        else
        gameTypePanel.SetActive(true);
    }
    public void LevelNextButton()
    {
        gameTypePanel.SetActive(true);
        careerPanel.SetActive(false);
    }
    /// <summary>
    /// With UnlockedLevels at 3, levels[0] to levels[2] are deactivated and the rest stay visible.
    /// A missing key reads 0 and hides none, and a value above levels.Length throws
    /// IndexOutOfRangeException.
    /// </summary>
    void UnlockLevel ()
    {        
            int unlockedLevelNumber = PlayerPrefs.GetInt("UnlockedLevels");
            for (int i = 0; i < unlockedLevelNumber; i++)
            {
                 levels[i].SetActive(false); //Locks
            }
        
    }

    void Start()
    {
        UnlockLevel();
    }

    /// <summary>
    /// SetLevelData uses this for ReachFlagDestination and CoverDistance levels. It writes
    /// flagDistance but leaves totalOvertakes at whatever an earlier call set.
    /// </summary>
    void ManageLevelData(int reward, int distance, int min, int seconds, string objective, int missionNumber)
    {
        GameManager.Instance.MissionReward = reward;
        GameManager.Instance.flagDistance = distance;
        GameManager.Instance.missionMinutes = min;
        GameManager.Instance.missionSeconds = seconds;
        GameManager.Instance.objective = objective;
        GameManager.Instance.currentMissionNumber = missionNumber;


        // currentSelectedGameObject is the UI button that raised the click, so this must run from
        // a button callback. On the first pick there is nothing to shrink. After that, the old
        // button goes back to 1 before the new one grows to 1.3, and picking the same button twice
        // starts a shrink and a grow tween on it together.
        if (selectedLevelButton == null)
        {
            selectedLevelButton = EventSystem.current.currentSelectedGameObject;
            LeanTween.scale(selectedLevelButton, new Vector3(1.3f, 1.3f, 1f), 0.3f);
        }
        else
        { 
            LeanTween.scale(selectedLevelButton, new Vector3(1f, 1f, 1f), 0.3f);

            selectedLevelButton = EventSystem.current.currentSelectedGameObject;
            LeanTween.scale(selectedLevelButton, new Vector3(1.3f, 1.3f, 1f), 0.3f);
        }
    }

    /// <summary>
    /// This is the overtake counterpart of ManageLevelData: it sets totalOvertakes instead of
    /// flagDistance and leaves the previous flagDistance in place.
    /// </summary>
    void ManageOverTakeLevelData(int reward, int totalOvertakes, int min, int seconds, string objective, int missionNumber)
    {
        GameManager.Instance.MissionReward = reward;
        GameManager.Instance.missionMinutes = min;
        GameManager.Instance.missionSeconds = seconds;
        GameManager.Instance.objective = objective;
        GameManager.Instance.totalOvertakes = totalOvertakes;
        GameManager.Instance.currentMissionNumber = missionNumber;


        if (selectedLevelButton == null)
        {
            selectedLevelButton = EventSystem.current.currentSelectedGameObject;
            LeanTween.scale(selectedLevelButton, new Vector3(1.3f, 1.3f, 1f), 0.3f);
        }
        else
        {
            LeanTween.scale(selectedLevelButton, new Vector3(1f, 1f, 1f), 0.3f);

            selectedLevelButton = EventSystem.current.currentSelectedGameObject;
            LeanTween.scale(selectedLevelButton, new Vector3(1.3f, 1.3f, 1f), 0.3f);
        }
    }

    /// <summary>
    /// number is the level index from the pressed button. Each value from 0 to 19 picks a mode and
    /// its values; any other number leaves GameManager unchanged and highlights nothing. For
    /// example, 2 sets OvertakeMission with reward 2100, 5 overtakes, 3 minutes and 10 seconds, and
    /// mission number 2.
    /// </summary>
    public void SetLevelData(int number)
    {
        switch (number)
        {
            case 0:
                GameManager.Instance.modeType = "ReachFlagDestination";
                // The arguments are reward, distance, minutes, seconds, objective text and mission
                // number. The objective text is stored separately from minutes and seconds, so
                // editing one does not change the other.
                ManageLevelData(1000, 2000, 2, 45, "Reach At Destination Point in 2:30", number);
                break;
            case 1:
                GameManager.Instance.modeType = "CoverDistance";
                ManageLevelData(1300, 2500, 3, 10, "Ride 2.5KM 3:10", number);
                break;
            case 2:
                GameManager.Instance.modeType = "OvertakeMission";
                ManageOverTakeLevelData(2100, 5 , 3, 10, "Overtake 5 Cars in 3:10", number);

                break;
            case 3:
                GameManager.Instance.modeType = "OvertakeMission";
                ManageOverTakeLevelData(2300,7, 4, 15, "Overtake 7 Cars in 4:15", number);
                break;
            case 4:
                GameManager.Instance.modeType = "OvertakeMission";
                ManageOverTakeLevelData(2400, 10, 4, 50, "Overtake 10 Cars in 4:50", number);
                break;

            case 5:
                GameManager.Instance.modeType = "CoverDistance";
                ManageLevelData(2500, 3500, 4, 10, "Ride 3.5KM 4:10", number);
                break;
            case 6:
                GameManager.Instance.modeType = "ReachFlagDestination";
                ManageLevelData (2700, 4500, 4, 40, "Reach At Destination Point in 4:40", number);
                break;
            case 7:
                GameManager.Instance.modeType = "ReachFlagDestination";
                ManageLevelData(3000, 5000, 4, 30, "Reach At Destination Point in 4:30", number);
                break;
            case 8:
                GameManager.Instance.modeType = "OvertakeMission";
                ManageOverTakeLevelData(3500, 12, 4, 30, "Overtake 12 Cars in 3:50", number);
                break;
            case 9:
                GameManager.Instance.modeType = "CoverDistance";
                ManageLevelData(3750, 4000, 4, 10, "Ride 4KM 4:10", number);
                break;
            case 10:
                GameManager.Instance.modeType = "CoverDistance";
                ManageLevelData(3800, 5000, 4, 30, "Ride 5KM 4:30", number);
                break;
            case 11:
                GameManager.Instance.modeType = "ReachFlagDestination";
                ManageLevelData(4000, 4000, 3, 30, "Reach At Destination Point in 3:30", number);
                break;
            case 12:
                GameManager.Instance.modeType = "ReachFlagDestination";
                ManageLevelData(4300, 5000, 4, 15, "Reach At Destination Point in 4:15", number);
                break;
            case 13:
                GameManager.Instance.modeType = "OvertakeMission";
                ManageOverTakeLevelData(4500, 15, 6, 15, "Overtake 15 Cars in 6:15", number);
                break;
            case 14:
                GameManager.Instance.modeType = "OvertakeMission";
                ManageOverTakeLevelData(4750, 15, 4, 45, "Overtake 15 Cars in 4:45", number);
                break;
            case 15:
                GameManager.Instance.modeType = "CoverDistance";
                ManageLevelData(5000, 5000, 4, 15, "Ride 5KM 4:15", number);
                break;
            case 16:
                GameManager.Instance.modeType = "ReachFlagDestination";
                ManageLevelData(5200, 6400, 4, 50, "Reach At Destination Point in 4:50", number);
                break;
            case 17:
                GameManager.Instance.modeType = "ReachFlagDestination";
                ManageLevelData(5500, 8000, 5, 15, "Reach At Destination Point in 5:15", number);
                break;
            case 18:
                GameManager.Instance.modeType = "OvertakeMission";
                ManageOverTakeLevelData(5850, 20, 5, 45, "Overtake 20 Cars in 5:45", number);
                break;
            case 19:
                GameManager.Instance.modeType = "OvertakeMission";
                ManageOverTakeLevelData(6000, 25, 6, 15, "Overtake 25 Cars in 6:55", number);
                break;
        }
    }
}
