namespace EVL
{
    /// <summary>
    /// The details of this build of the game.
    /// </summary>
    public class EVLApplicationDetails
    {
        public static EVLApplicationDetails CurrentDetails { get; } = new EVLApplicationDetails();

        /// <summary>
        /// Cheats are for test builds; this build has them off.
        /// </summary>
        public bool EnableCheat { get; set; }
    }
}
