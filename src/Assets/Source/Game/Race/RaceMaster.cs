using UnityEngine;

namespace Assets.Source.Game.Race
{
    /// <summary>
    /// The race scene's figures of the finished race, which the results screen shows. Times are in
    /// seconds.
    /// </summary>
    public class RaceMaster : MonoBehaviour
    {
        public static RaceMaster instance;
        public int TotalScore { get; set; }
        public float DistanceTraveled { get; set; }
        public int CloseOvertakes { get; set; }
        public float HighSpeedTime { get; set; }
        public float OppositeDirTime { get; set; }

        void Awake()
        {
            instance = this;
        }
    }
}
