namespace Assets.Source.DataControl.GamePreferences
{
    /// <summary>
    /// Settings: the cash a race pays for each unit of its figures.
    /// </summary>
    public class GamePrefsContainer
    {
        public static readonly GamePrefsContainer instance = new GamePrefsContainer();
        public float distanceCashRatio = 0.1f;
        public float overtakeCashRatio = 10f;
        public float keepAboveCashRatio = 1f;
        public float oppositeDirectionRatio = 2f;
    }
}
