/*
 * Keeps state shared by menus and gameplay in one object, created on the first read of Instance
 * and returned on every later read. As a plain class held in a static field, it survives scene
 * loads but is not saved across app restarts, and the private constructor blocks other copies.
 */
using UnityEngine;


 public class GameManager
{
    static GameManager instance;
    public int MissionReward = 1000;
    public int missionMinutes = 1;
    public int missionSeconds = 30;

    public int flagDistance = 1000;
    public int totalOvertakes = 5;
    public string objective = "Reach At Destination Point in 3:30";
    public string modeType = "ReachFlagDestination";
    public int currentMissionNumber;
    public string selectedCarName = string.Empty;
    public string worldType = string.Empty;
    public bool isCareerMode = true; 

    public bool isMissionComplete;
    public bool isForLevel;

    //Coins Variables
    public int userCash;

    GameManager()
    {
        
    }
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
