namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// The position to start the leaderboard display.
    /// </summary>
    public enum LeaderboardStart {
        /// <summary>
        /// Start the leaderboard from the top. This is the default behavior.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Start the leaderboard at the player's score.
        /// </summary>
        PlayerCentered = 2
    }
}
