namespace Assets.Source.DataControl.GameData
{
    /// <summary>
    /// The game type and world chosen in the menu, kept across scene loads for the race.
    /// </summary>
    public class GameDataContainer
    {
        public static readonly GameDataContainer instance = new GameDataContainer();
        public GAME_TYPE gameType;
        public WORLD_TYPE worldType;

        public enum GAME_TYPE
        {
            ONE_WAY, TWO_WAYS
        }

        public enum WORLD_TYPE
        {
            WORLD_A, WORLD_B, WORLD_C, WORLD_D, WORLD_E
        }
    }
}
