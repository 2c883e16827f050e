using UnityEngine;

namespace Assets.Source.DataControl.Profile
{
    /// <summary>
    /// The player's cash and best scores. Like the unlocks and paints, they live in PlayerPrefs.
    /// </summary>
    public class ProfileDataContainer
    {
        public static readonly ProfileDataContainer instance = new ProfileDataContainer();

        public int highestScoreOneWay { get { return PlayerPrefs.GetInt("HighestScoreOneWay"); } }
        public int highestScoreTwoWays { get { return PlayerPrefs.GetInt("HighestScoreTwoWays"); } }

        public int getUserCash()
        {
            return PlayerPrefs.GetInt("UserCash");
        }

        public void addUserCash(int cash)
        {
            PlayerPrefs.SetInt("UserCash", getUserCash() + cash);
        }

        public void subtractCash(int cash)
        {
            addUserCash(-cash);
        }

        /// <summary>
        /// A record changes only when the score beats it.
        /// </summary>
        public void setHighestScoreOneWay(int score)
        {
            if (score > highestScoreOneWay)
                PlayerPrefs.SetInt("HighestScoreOneWay", score);
        }

        public void setHighestScoreTwoWays(int score)
        {
            if (score > highestScoreTwoWays)
                PlayerPrefs.SetInt("HighestScoreTwoWays", score);
        }
    }
}
