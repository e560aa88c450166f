namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// The time period over which scores should be considered for the leaderboard.
    /// </summary>
    public enum LeaderboardTimeSpan {
        /// <summary>
        /// All scores from the last day. Note that the day is based on the local
        /// day, not the UTC day.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// All scores from the last week. Note that a week begins Monday (according to
        /// the server).
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// All scores since the beginning of this time. This is the default time span.
        /// </summary>
        AllTime = 3
    }
}
