/*
 * Garage control panel that reads the selected car's state from GarageMaster and updates the
 * buttons to match. It does not run every frame but every counterMax frames. Each refresh does
 * four things: it picks between the play and buy buttons, greys out the previous and next car
 * buttons at the ends of the list, and shows either the navigation panel or the unlock panel. The
 * refresh caches the car's unlocked flag first, and the two panel updates read that cached value.
 * It also holds a rewarded video ad call whose failure result shows a dialog.
 */
using UnityEngine;
using Assets.Source.UI.Base;
using Assets.Source.GarageSystem;
using Assets.Source.UI.Components;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Assets.Source.DataControl.Profile;

namespace Assets.Source.UI
{
   public class ControlPanel :BasePanel
    {
        #region PublicMembers
        public Button playButton;
        public Button buyButton;
        public Image playButtonImage;
        public Image prevCarButtonImage;
        public Image nextCarButtonImage;
        public Button prevCarButton;
        public Button nextCarButton;
        public GameObject navigationPanel;
        public GameObject unlockPanel;
        
        #region PrivateMembers
        #region Getters&Setters
        /// <summary>
        /// Tint for buttons that can be pressed. unavailableColor marks disabled ones.
        /// </summary>
        public Color availableColor = Color.green;
        public Color unavailableColor = Color.gray;
        #endregion
        /// <summary>
        /// Price of the selected wheel and paint. A value above zero means something unpaid is
        /// selected.
        /// </summary>
        private ushort wheelPrice;
        private ushort paintPrice;
        /// <summary>
        /// Starts at 0, so the first Update refreshes at once.
        /// </summary>
        private int counter = 0;
        /// <summary>
        /// Written by updatePlayAndBuyButtons and read by the two visibility methods. It stays
        /// false until the first refresh.
        /// </summary>
        private bool _isCarUnlocked;
        #endregion
       /// <summary>
       /// Number of frames between refreshes.
       /// </summary>
       private int counterMax=5;
       #endregion
       #region UnityMethods
       public void Start()
        {
            initializePanel();
        }

        // Update is called once per frame
        public void Update()
        {
            // Counter trace: it goes 0 to -1, which triggers a refresh and resets it to 5. It then
            // counts 4, 3, 2, 1, 0, and the next refresh comes on the sixth frame. That means one
            // refresh every 5 frames.
            counter--;
            if (counter <=0)
            {
                // Must run first, because it sets _isCarUnlocked for the two visibility updates
                // below.
                updatePlayAndBuyButtons();
                colorizeCarSwitchButtons();
                updateNavigationPanelVisibility();
                updateCarUnlockPanelVisibility();
                counter = counterMax;
            }
        }
        #endregion
        private void updatePlayAndBuyButtons()
        {
            _isCarUnlocked = GarageMaster.instance.isCurrentCarUnlocked;
            wheelPrice = GarageMaster.instance.selectedWheelPrice;
            paintPrice = GarageMaster.instance.selectedPaintPrice;

            // Button choice. An unlocked car with a priced wheel or paint shows Buy. An unlocked
            // car with nothing to pay for shows Play. A locked car also shows Play, which is
            // disabled below.
            if(_isCarUnlocked)
            {
                if(wheelPrice > 0 || paintPrice >0)
                {
                    if (playButton.gameObject.activeSelf)
                        playButton.gameObject.SetActive(false);
                    if (!buyButton.gameObject.activeSelf)
                        buyButton.gameObject.SetActive(true);
                }
                else
                {
                    if (buyButton.gameObject.activeSelf)
                        buyButton.gameObject.SetActive(false);
                    if (!playButton.gameObject.activeSelf)
                        playButton.gameObject.SetActive(true);
                }
            }
            else
            {
                if (buyButton.gameObject.activeSelf)
                    buyButton.gameObject.SetActive(false);
                if (!playButton.gameObject.activeSelf)
                    playButton.gameObject.SetActive(true);
            }

            // When the car is locked, Play stays visible but is greyed and cannot be pressed.
            if(playButton.gameObject.activeSelf)
            {
                playButtonImage.color = _isCarUnlocked ? availableColor : unavailableColor;
                playButton.interactable = _isCarUnlocked;
            }
        }

        private void colorizeCarSwitchButtons()
        {
            // With one car, the index is both first and last, so both switch buttons are disabled.
            bool isFirstCar =(GarageMaster.instance.carSelectionIndex == 0);
            bool isLastCar = (GarageMaster.instance.carSelectionIndex == (GarageMaster.instance.garageCars.Count - 1));

            prevCarButtonImage.color= isFirstCar ? unavailableColor : availableColor;
            prevCarButton.interactable = !isFirstCar;

            nextCarButtonImage.color = isLastCar ? unavailableColor : availableColor;
            nextCarButton.interactable = !isLastCar;
        }

        private void updateNavigationPanelVisibility()
        {
            // The navigation panel and the unlock panel are set to opposite states. Exactly one of
            // them is active after each refresh.
            if (navigationPanel.activeSelf != _isCarUnlocked)
                navigationPanel.SetActive(_isCarUnlocked);
        }
        private void updateCarUnlockPanelVisibility()
        {
            if (unlockPanel.activeSelf != !_isCarUnlocked)
                unlockPanel.SetActive(!_isCarUnlocked);
        }


        /// <summary>
        /// Only logs missing references. It does not assign anything or stop the panel.
        /// </summary>
        public override void initializePanel()
        {
            if (playButton == null)
                Debug.LogError("Play button is null");
            if (buyButton == null)
                Debug.LogError("Buy button is null");
            if (prevCarButtonImage == null)
                Debug.LogError("Previous car button image is null");
            if (nextCarButtonImage == null)
                Debug.LogError("Next car button image is null");
            if (prevCarButton == null)
                Debug.LogError("Previous car button is null");
            if (nextCarButton == null)
                Debug.LogError("Next car button is null");
            if (playButtonImage == null)
                Debug.LogError("Play button image is null");
            if (navigationPanel == null)
                Debug.LogError("Navigation panel is null");
            if (unlockPanel == null)
                Debug.LogError("Unlock panel is null");
        }

        #region Advertisment settings
        public GameObject videoAdNotAvailableDialog;
        public void UnlockCarByWatchingVideoAd()
        {
        }

        /// <summary>
        /// When no ad is ready in the zone, nothing happens: no callback runs and no dialog
        /// appears.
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

        /// <summary>
        /// Only a failed ad shows the not-available dialog. A finished ad only logs a message here.
        /// </summary>
        private void AdCallbackHandler(ShowResult result)
        {
            switch (result)
            {
                case ShowResult.Finished:
                    Debug.Log("Ad Finished. Rewarding player...");
                    break;
                case ShowResult.Skipped:
                    Debug.Log("Ad Skipped");
                    break;
                case ShowResult.Failed:
                    videoAdNotAvailableDialog.SetActive(true);
                    Debug.Log("Ad failed");
                    break;
            }
        }
        #endregion
    }
}
