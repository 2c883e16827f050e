/*
 * Wheel slot button that stores its selection data and, when selected, raises the static
 * onWheelSelect event with that data. Initialization logs any missing image references and adds a
 * click sound to the attached Button.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Source.Audio.Components;
using Assets.Source.UI.Components;
using Assets.Source.UI.Base;
using I2.Loc;

namespace Assets.Source.UI.Components
{
    public class WheelButton : BaseSlotButton
    {
        #region PublicMembers
        public GameObject lockImage;
        public Image mainImage;
        public Image overlayImage;
        #endregion
        #region Getters&Setters
        /// <summary>
        /// Static event shared by all wheel buttons. A single subscriber receives every wheel
        /// selection.
        /// </summary>
        public static event onButton onWheelSelect;
        #endregion
        #region UnityMethods
        #endregion
        #region WheelButtonMethods
        /// <summary>
        /// Null references are logged but do not stop initialization.
        /// </summary>
        public override void initializeButton(object initData)
        {
            if (lockImage == null)
                Debug.LogError("Lock image is null");
            if (mainImage == null)
                Debug.LogError("Main image is null");
            if (overlayImage == null)
                Debug.LogError("Overlay image is null");

            selectionData = initData;
            // A new listener is added on every call, so calling this again duplicates the click
            // sound.
            GetComponent<Button>().onClick.AddListener(()=> { AudioObject.instance.playClickSound(); });
        }
        /// <summary>
        /// If there are no subscribers, the selection is dropped and a warning is logged.
        /// </summary>
        protected override void sendSelectionData(object param)
        {
            if (onWheelSelect != null)
                onWheelSelect(param);
            else
                Debug.LogWarning("No Listeners found for event 'onWheelSelect'");
        }
        #endregion
    }
}
