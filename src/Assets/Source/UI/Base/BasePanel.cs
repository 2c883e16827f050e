using UnityEngine;

namespace Assets.Source.UI.Base
{
    /// <summary>
    /// Base of the UI panels; a panel checks its references in initializePanel.
    /// </summary>
    public class BasePanel : MonoBehaviour
    {
        #region BasePanelMethods
        public virtual void initializePanel()
        {
        }
        #endregion
    }
}
