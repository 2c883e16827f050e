/*
 * Game type selection panel. Each frame it shows the profile's best scores for one-way and two-way
 * play. Its buttons store the chosen type in GameDataContainer and enlarge the chosen button while
 * shrinking the other back to normal size. GameOverPanel later reads that stored type to decide
 * which high score to update.
 */
using UnityEngine;
using Assets.Source.UI.Base;
using UnityEngine.SceneManagement;
using Assets.Source.DataControl.GameData;
using Assets.Source.DataControl.Profile;
using UnityEngine.UI;


namespace Assets.Source.UI
{
    public class GameTypePanel : BasePanel
    {
        #region Privete members
        public Text highestScoreOneWayText;
        public Text highestScoreTwoWaysText;
        public GameObject oneWayButton;
        public GameObject twoWayButton;
        public float scaleSpeed=0.3f;


        #endregion


        public void Awake()
        {
            // Only logs missing score texts. Update will still use them.
            initializePanel();
        }

        public void Update()
        {
            // Runs every frame, so a new high score appears without any explicit refresh.
            updateHighestScoreTexts();
        }

        #region BasePanelOverriden methods
        public override void  initializePanel()
        {
            if (highestScoreOneWayText == null || highestScoreTwoWaysText==null)
                Debug.LogError("Some text element is not initialized");
        }
        #endregion

        #region Private Methods
        private void updateHighestScoreTexts()
        {
            // Text is only assigned when the value has changed, which avoids rebuilding the UI
            // text every frame.
            if (highestScoreOneWayText.text != ProfileDataContainer.instance.highestScoreOneWay.ToString())
                highestScoreOneWayText.text = ProfileDataContainer.instance.highestScoreOneWay.ToString();

            if (highestScoreTwoWaysText.text != ProfileDataContainer.instance.highestScoreTwoWays.ToString())
                highestScoreTwoWaysText.text = ProfileDataContainer.instance.highestScoreTwoWays.ToString();
        }
        #endregion

        #region Ui Button Actions
        public void selectGameTypeOneWay()
        {
            AdmobController.instance.ShowInterstitial(false);
            // The chosen button grows to 110% and the other returns to 100%, both over scaleSpeed
            // seconds. Repeated taps leave the same final sizes.
            LeanTween.scale(oneWayButton, new Vector3(1.1f,1.1f,1f),scaleSpeed);
            LeanTween.scale(twoWayButton, new Vector3(1.0f,1.0f,1f), scaleSpeed);
            GameDataContainer.instance.gameType = GameDataContainer.GAME_TYPE.ONE_WAY;
        }
        public void selectGameTypeTwoWays()
        {
            AdmobController.instance.ShowInterstitial(false);
            LeanTween.scale(twoWayButton, new Vector3(1.1f,1.1f,1f), scaleSpeed);
            LeanTween.scale(oneWayButton, new Vector3(1.0f,1.0f,1f), scaleSpeed);
            // Stored for the race and for GameOverPanel's high score bucket.
            GameDataContainer.instance.gameType = GameDataContainer.GAME_TYPE.TWO_WAYS;
        }
        #endregion
    }
}
