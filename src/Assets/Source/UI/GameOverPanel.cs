/*
 * End-of-race results panel. Awake fills the stat texts from RaceMaster and reads the cash ratios
 * from GamePrefsContainer. Start then turns each stat into cash, adds any career mission reward,
 * records the high score for the current game type, and credits the total to the profile. A
 * rewarded ad can skip a mission: when it finishes on the highest unlocked mission, the unlocked
 * level count goes up and the garage loading scene is loaded. Awake must come before Start because
 * the reward math uses the ratios that Awake reads.
 */
using UnityEngine;
using Assets.Source.UI.Base;
using Assets.Source.Game.Race;
using Assets.Source.GarageSystem;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Assets.Source.DataControl.Profile;
using Assets.Source.DataControl.GameData;
using UnityEngine.UI;
using Assets.Source.DataControl.GamePreferences;
using System;

namespace Assets.Source.UI
{
    public class GameOverPanel :BasePanel
    {
        #region Privete Members
        /// <summary>
        /// Guard that makes updateGameOverResults pay out only once per panel instance.
        /// </summary>
        private bool _isRaceFinished;
        private int _totalDistanceCash;
        private int _closeOvertakesCash;
        private int _keepAboveCash;
        private int _oppositeDirCash;

        /// <summary>
        /// Sum of the four stat rewards plus the mission reward.
        /// </summary>
        private int _totalCashReward;

        /// <summary>
        /// Multipliers from game preferences that turn each race stat into cash.
        /// </summary>
        private float _distanceRatio;
        private float _overtakesRatio;
        private float _keepAboveRatio;
        private float _oppositeDirRatio;

        private int carIndex;
        #endregion

        #region UnityMethods
        #region PublicMembers
        [Space(15)]
        public Text totalScoreText;
        public Text totalDistanceText;
        public Text closeOvertakesCount;
        public Text keepAboveText;
        public Text oppositeDirection;
        [Space(15)]
        public Text totalDistanceRewardText;
        public Text closeOvertakesCountRewardText;
        public Text keepAboveRewardText;
        public Text oppositeDirectionRewardText;
        public Text totalCashRewardText;
        public Text missionRewardText;
        public Text endLable;
        public GameObject missionRewardLableObj;
        public GameObject missionRewadTextObj;
        public GameObject nextMissionButton;
        public GameObject skipMissionButton;
        public GameObject videoAdNotAvailabelDialog;
        #endregion

        // Use this for initialization
        public void Awake()
        {
            // Runs before Start, so the ratios are in place before updateGameOverResults uses
            // them.
            initializePanel();
        }

        public void Start()
        {
            updateGameOverResults();
        }

       
        #endregion
        public void setPanelData(object args)
        {
           
        }

        #region BasePanelMethods
        public override void  initializePanel()
        {
            // Clears the payout guard, so the Start that follows pays out.
            _isRaceFinished = false;
            totalScoreText.text = RaceMaster.instance.TotalScore.ToString();
            totalDistanceText.text = RaceMaster.instance.DistanceTraveled.ToString();
            closeOvertakesCount.text = RaceMaster.instance.CloseOvertakes.ToString();
            keepAboveText.text = RaceMaster.instance.HighSpeedTime.ToString();
            oppositeDirection.text = RaceMaster.instance.OppositeDirTime.ToString();

            _distanceRatio = GamePrefsContainer.instance.distanceCashRatio;
            _overtakesRatio = GamePrefsContainer.instance.overtakeCashRatio;
            _keepAboveRatio = GamePrefsContainer.instance.keepAboveCashRatio;
            _oppositeDirRatio = GamePrefsContainer.instance.oppositeDirectionRatio;
        }
        #endregion

        #region Ad Settings
        /// <summary>
        /// The mission skip happens only through the ad callback, and only if the ad finishes.
        /// </summary>
        public void SkipMission()
        {
            ShowAd();
           

        }
        /// <summary>
        /// If no ad is ready, nothing happens and the not-available dialog is not shown.
        /// </summary>
        public void ShowAd(string zone = "rewardedVideo")
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = AdCallbackHandler;

            if (Advertisement.IsReady(zone))
            {
                Advertisement.Show(zone, options);
            }
        }

        private void AdCallbackHandler(ShowResult result)
        {
            switch (result)
            {
                case ShowResult.Finished:
                   
                    // A mission is unlocked and the scene loaded only when the player is on their
                    // highest unlocked mission. For an earlier mission, a finished ad only logs a
                    // message.
                    if (GameManager.Instance.currentMissionNumber == PlayerPrefs.GetInt("UnlockedLevels"))
                    {
                        // Reads the stored count again and writes back count + 1. For example, 4
                        // becomes 5.
                        PlayerPrefs.SetInt("UnlockedLevels", PlayerPrefs.GetInt("UnlockedLevels")+1);
                        LoadLevelScene();
                    }
                    Debug.Log("Ad Finished. Rewarding player...");
                    break;
                case ShowResult.Skipped:
                    Debug.Log("Ad Skipped");
                    break;
                case ShowResult.Failed:
                    videoAdNotAvailabelDialog.SetActive(true);
                    Debug.Log("Ad failed");
                    break;
            }
        }
        #endregion

        #region UI Button Action Methods
        public void RateUs()
        {
            Application.OpenURL("market://details?id=com.example.racinggame");
        }
        /// <summary>
        /// Leads to the garage through its loading scene and marks the trip as being for a level.
        /// </summary>
        public void LoadLevelScene()
        {
            // Time scale goes back to normal in case the race was paused or slowed, because
            // timeScale carries over to the next scene.
            Time.timeScale = 1;
            GameManager.Instance.isForLevel = true;
            SceneManager.LoadScene("loadingGarage");
        }

        #endregion

        #region GameOverPanelMethods
        public void updateGameOverResults()
        {
            // A second call does nothing, so cash is not credited twice.
            if (!_isRaceFinished)
            {
                AdmobController.instance.ShowInterstitial(false);
                var missionReward = 0;
                _isRaceFinished = true;
                // Outside career mode, the mission reward stays 0 and its label objects are not
                // activated.
                if (GameManager.Instance.isCareerMode)
                {
                    missionRewadTextObj.SetActive(true);
                    missionRewardLableObj.SetActive(true);
                    if (GameManager.Instance.isMissionComplete)
                    {
                        endLable.gameObject.GetComponent<I2.Loc.Localize>().SetTerm("Mission Complete");
                        missionReward = GameManager.Instance.MissionReward;
                    }
                    else
                    {
                        missionReward = 0;
                        endLable.gameObject.GetComponent<I2.Loc.Localize>().SetTerm("Mission Failed");
                    }
                }
                // Each reward is the stat times its ratio, rounded to the nearest int. For
                // example, a distance of 1234.6 with ratio 0.1 gives 123.46, which rounds to 123.
                // Mathf.RoundToInt sends exact halves to the even number, so 2.5 gives 2.
                _totalDistanceCash = Mathf.RoundToInt(RaceMaster.instance.DistanceTraveled * _distanceRatio);
                totalDistanceRewardText.text = _totalDistanceCash.ToString();
                _closeOvertakesCash = Mathf.RoundToInt(RaceMaster.instance.CloseOvertakes* _overtakesRatio);
                closeOvertakesCountRewardText.text = _closeOvertakesCash.ToString();
                _keepAboveCash = Mathf.RoundToInt(RaceMaster.instance.HighSpeedTime * _keepAboveRatio);
                keepAboveRewardText.text = _keepAboveCash.ToString();
                _oppositeDirCash = Mathf.RoundToInt(RaceMaster.instance.OppositeDirTime * _oppositeDirRatio);
                oppositeDirectionRewardText.text =_oppositeDirCash.ToString();
                missionRewardText.text = (string.Empty+ missionReward);
                // Example total: 123 + 40 + 15 + 8 + 500 (mission) = 686.
                _totalCashReward = _totalDistanceCash + _closeOvertakesCash + _keepAboveCash + _oppositeDirCash + missionReward;
                totalCashRewardText.text = _totalCashReward.ToString();

                // The score goes to the one-way or two-way high score, depending on the game type
                // chosen in GameTypePanel.
                if (GameDataContainer.instance.gameType == GameDataContainer.GAME_TYPE.ONE_WAY)
                    ProfileDataContainer.instance.setHighestScoreOneWay(RaceMaster.instance.TotalScore);
                else
                    ProfileDataContainer.instance.setHighestScoreTwoWays(RaceMaster.instance.TotalScore);

                // GameManager gets only this race's earnings, replacing its old value. The profile
                // below receives the same amount added to its stored total.
                GameManager.Instance.userCash = _totalCashReward;

                ProfileDataContainer.instance.addUserCash(_totalCashReward);
                Debug.Log("User Cash Now\t"+ProfileDataContainer.instance.getUserCash());
                Debug.Log("Cash Has been added");

                
            }
        }

        #endregion
    }
}
