namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// Which collection to show on a leaderboard.
    /// </summary>
    public enum LeaderboardCollection {
        /// <summary>
        /// Scores are visible to all players. This is the default behavior.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Scores are visible to only social circles. Useful, for example, to
        /// provide a "friends only" leaderboard.
        /// </summary>
        Social = 2
    }
}
