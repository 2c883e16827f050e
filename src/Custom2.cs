/*
 * Runs the map and level selection screen. On Start it reads PlayerPrefs to unlock the
 * endless-mode button and each map button, and it switches from the garage panel to the level
 * panel when GameManager.Instance.isForLevel is set. Each UnLock...Highway method buys one map: it
 * needs enough cash in ProfileDataContainer and a stored value of 0, then subtracts the price,
 * writes 6676 under that map's key and updates the same button and lock object that Start updates.
 * Start and the purchase methods share these keys and the marker value, so changing either in only
 * one place leaves bought maps locked on the next load.
 */
using UnityEngine;
using Assets.Source.DataControl.Profile;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Custom2 : MonoBehaviour {
    public GameObject levelSelectionPanel;
    public GameObject garagePanel;
    public GameObject lockEndlessMode;
    public Button endlessModeButton;
    public Button desertMapButton;
    public Button isLandMapButton;
    public Button snowMapButton;
    public Button bridgeMapButton;
    public GameObject desertLockButton;
    public GameObject islandLockButton;
    public GameObject snowLockButton;
    public GameObject bridgeLockButton;
    public GameObject videoAdNotAvialableDialog;

    public void RateUs()
    {
        Application.OpenURL("market://details?id=com.trafficracer.car");
    }
	public void UnLockDesertHighway()
    {
        // The price is 7000 and the check is >=, so a player with exactly 7000 can buy the map and
        // is left with 0. A key that was never set reads 0 from PlayerPrefs.GetInt, so the first
        // purchase passes; once 6676 is written, a second press does nothing and charges nothing.
        if (ProfileDataContainer.instance.getUserCash() >= 7000 && PlayerPrefs.GetInt("DesertMap") == 0)
        {
            ProfileDataContainer.instance.subtractCash(7000);
            PlayerPrefs.SetInt("DesertMap", 6676);
            desertMapButton.enabled = true;
            desertLockButton.SetActive(false);
            return;
        }    
    }
    public void UnLockIsLandHighway()
    {
        // This follows the desert map pattern with a price of 3000 under the IsLandMap key.
        if (ProfileDataContainer.instance.getUserCash() >= 3000 && PlayerPrefs.GetInt("IsLandMap") == 0)
        {
            ProfileDataContainer.instance.subtractCash(3000);
            PlayerPrefs.SetInt("IsLandMap", 6676);
            isLandMapButton.enabled = true;
            islandLockButton.SetActive(false);
            return;
        }    
    }

    public void UnLockSnowHighway()
    {
        if (ProfileDataContainer.instance.getUserCash() >= 10000 && PlayerPrefs.GetInt("SnowMap") == 0)
        {
            ProfileDataContainer.instance.subtractCash(10000);
            PlayerPrefs.SetInt("SnowMap", 6676);
            snowMapButton.enabled = true;
            snowLockButton.SetActive(false);
            return;
        }    
    }

    public void UnLockBridgeHighway()
    {
        if (ProfileDataContainer.instance.getUserCash() >= 15000 && PlayerPrefs.GetInt("BridgeMap") == 0)
        {
            ProfileDataContainer.instance.subtractCash(15000);
            PlayerPrefs.SetInt("BridgeMap", 6676);
            bridgeMapButton.enabled = true;
            bridgeLockButton.SetActive(false);
            return;
        }    
    }
    public void UnlockMap()
    {
        return;
    }

    // Use this for initialization
    void Start () {
	// Endless mode opens once UnlockedLevels, the same key CustomScripts uses to hide level locks,
	// is 9 or more; a missing key reads 0 and keeps it locked.
	if (PlayerPrefs.GetInt("UnlockedLevels") >= 9)
        {
            endlessModeButton.enabled = true;
            lockEndlessMode.SetActive(false);	
        }
        if (PlayerPrefs.GetInt("DesertMap") == 6676)
        {
            desertMapButton.enabled = true;
            desertLockButton.SetActive(false);	
        }
        if (PlayerPrefs.GetInt("IsLandMap") == 6676)
        {
            isLandMapButton.enabled = true;
            islandLockButton.SetActive(false);	
        }
        if (PlayerPrefs.GetInt("SnowMap") == 6676)
        {
            snowMapButton.enabled = true;
            snowLockButton.SetActive(false);	
        }

        if (PlayerPrefs.GetInt("BridgeMap") == 6676)
        {
            bridgeMapButton.enabled = true;
            bridgeLockButton.SetActive(false);	
        }

        // This flag is read from the shared GameManager singleton, so another screen can set it
        // before this scene loads to open directly on level selection.
        if (GameManager.Instance.isForLevel)
        {
            garagePanel.SetActive(false);
            levelSelectionPanel.SetActive(true);
        }
        
    }

    void OnRewardUnavailable()
    {
        videoAdNotAvialableDialog.SetActive(true);
        Debug.Log(string.Format("Reward unavailable"));
    }
}
