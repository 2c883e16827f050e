/*
 * Upgrade slot button for one upgrade type (speed, handling or braking). It stores the data it is
 * given and, when selected, passes that data to every subscriber of the static onUpgradeSelect
 * event. Initialization checks the UI references it needs and adds a click sound to the attached
 * Button.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Source.Audio.Components;
using Assets.Source.UI.Base;
using I2.Loc;

namespace Assets.Source.UI.Components
{
    public class UpgradeButton :BaseSlotButton
    {
        #region public Members
        /// <summary>
        /// Chosen in the inspector. It tells which upgrade this button stands for.
        /// </summary>
        public UPGRADE_TYPE upgradeType;
        public Image mainImage;
        public Image overlayImage;
        public Image upgradeFullImage;
        public Text upgradePrice;
        #endregion
        #region Getters&Setters
        /// <summary>
        /// Static, so one subscriber hears selections from every UpgradeButton instance.
        /// </summary>
        public static event onButton onUpgradeSelect;
        #endregion
        #region UnityMethods
        #endregion
        #region Upgrade Methods
        /// <summary>
        /// Missing references are only logged, so initialization still goes on with them null. Each
        /// call adds another click-sound listener, so initializing the same button twice makes it
        /// play the sound twice per click.
        /// </summary>
        public override void initializeButton(object initData)
        {
            if (mainImage == null)
                Debug.LogError("Main image is null");
            if (overlayImage == null)
                Debug.LogError("Overlay image is null");
            if (upgradeFullImage == null)
                Debug.LogError("Upgrade is full image is null");
            if (upgradePrice == null)
                Debug.LogError("Upgrade price text is null");
            selectionData = initData;
            // Requires a Button component on the same GameObject and an existing
            // AudioObject.instance at click time.
            GetComponent<Button>().onClick.AddListener(() => { AudioObject.instance.playClickSound(); });
        }

        /// <summary>
        /// When nobody is subscribed, the selection is dropped and only a warning is logged.
        /// </summary>
        protected override void sendSelectionData(object param)
        {
            if (onUpgradeSelect != null)
                onUpgradeSelect(param);
            else
                Debug.LogWarning("No Listeners found for event 'onUpgradeSelect'");
        }

        protected override void sendSelectionData(object[] args)
        {
            
        }

        /// <summary>
        /// The array overload only stores the data. It does not check references or add the click
        /// sound.
        /// </summary>
        public override void initializeButton(object[] initDatas)
        {
            selectionDatas = initDatas;
        }

        #endregion
        #region Enums
        /// <summary>
        /// Declared inside UpgradeButton, so other code refers to it as UpgradeButton.UPGRADE_TYPE.
        /// </summary>
        public enum UPGRADE_TYPE
        {
            SPEED, HANDLING, BRAKING
        }
        #endregion
    }
}
