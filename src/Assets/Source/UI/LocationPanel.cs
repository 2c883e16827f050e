/*
 * Location picker. Each button sets the world in GameDataContainer and sets a matching world name
 * string in GameManager.
 */
using Assets.Source.DataControl.GameData;
using Assets.Source.UI.Base;
using UnityEngine;

namespace Assets.Source.UI
{
    public class LocationPanel : BasePanel
    {
        #region Button Actions
        public void chooseLocationWorldA()
        {
            // Worlds A to C use an empty world name. Only D and E set a named one ("SnowWorld" and
            // "RainWorld").
            GameManager.Instance.worldType = string.Empty;
            GameDataContainer.instance.worldType = GameDataContainer.WORLD_TYPE.WORLD_A;
        }

        public void chooseLocationWorldB()
        {
            GameManager.Instance.worldType = string.Empty;
            GameDataContainer.instance.worldType = GameDataContainer.WORLD_TYPE.WORLD_B;
        }

        public void chooseLocationWorldC()
        {
            GameManager.Instance.worldType = string.Empty;
            GameDataContainer.instance.worldType = GameDataContainer.WORLD_TYPE.WORLD_C;
        }

        public void chooseLocationWorldD()
        {
            GameManager.Instance.worldType = "SnowWorld";
            GameDataContainer.instance.worldType = GameDataContainer.WORLD_TYPE.WORLD_D;
        }
        public void chooseLocationWorldE()
        {
            GameManager.Instance.worldType = "RainWorld";
            GameDataContainer.instance.worldType = GameDataContainer.WORLD_TYPE.WORLD_E;
        }
        #endregion
    }
}
