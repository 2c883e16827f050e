using Assets.Source.DataControl.CarsData.Components;
using UnityEngine;

namespace Assets.Source.DataControl.VehiclesData
{
    /// <summary>
    /// The cars' data slots, indexed as the garage's cars.
    /// </summary>
    public class CarsResourcesContainer : MonoBehaviour
    {
        public static CarsResourcesContainer instance;
        public CarDataSlot[] carsDataSlots = new CarDataSlot[0];

        void Awake()
        {
            instance = this;
        }
    }
}
