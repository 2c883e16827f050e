using System.Collections.Generic;
using UnityEngine;

namespace Assets.Source.GarageSystem
{
    /// <summary>
    /// The garage's state: its cars, the selected one and the prices of the selected wheel and paint.
    /// The garage scene sets it; ControlPanel and CustomPaintPanel read it.
    /// </summary>
    public class GarageMaster : MonoBehaviour
    {
        public static GarageMaster instance;
        public List<GameObject> garageCars = new List<GameObject>();
        public byte carSelectionIndex;
        public bool isCurrentCarUnlocked;
        /// <summary>
        /// Zero when the selected wheel or paint is owned.
        /// </summary>
        public ushort selectedWheelPrice;
        public ushort selectedPaintPrice;

        void Awake()
        {
            instance = this;
        }
    }
}
