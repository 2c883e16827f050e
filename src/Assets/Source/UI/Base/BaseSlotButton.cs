using UnityEngine;
using UnityEngine.UI;

namespace Assets.Source.UI.Base
{
    /// <summary>
    /// Base of the garage slot buttons: a click of the slot's own Button sends its selection data.
    /// </summary>
    public abstract class BaseSlotButton : MonoBehaviour
    {
        #region Delegates
        public delegate void onButton(object data);
        #endregion
        #region ProtectedMembers
        protected object selectionData;
        protected object[] selectionDatas;
        #endregion
        #region UnityMethods
        void Awake()
        {
            // Joined once here; initializeButton may be called again with new data.
            GetComponent<Button>().onClick.AddListener(() => { sendSelectionData(selectionData); });
        }
        #endregion
        #region SlotButtonMethods
        public abstract void initializeButton(object initData);

        public virtual void initializeButton(object[] initDatas)
        {
        }

        protected abstract void sendSelectionData(object param);

        protected virtual void sendSelectionData(object[] args)
        {
        }
        #endregion
    }
}
