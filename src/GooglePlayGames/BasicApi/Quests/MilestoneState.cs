namespace GooglePlayGames.BasicApi.Quests {
    /// <summary>
    /// Contains the milestone states for a quest.
    /// </summary>
    public enum MilestoneState {
        /// <summary>
        /// Milestone has not started.
        /// </summary>
        NotStarted = 1,

        /// <summary>
        /// Milestone has not been completed.
        /// </summary>
        NotCompleted = 2,

        /// <summary>
        /// Milestone has been completed, reward has not been claimed.
        /// </summary>
        CompletedNotClaimed = 3,

        /// <summary>
        /// Milestone has been completed, reward has been claimed.
        /// </summary>
        Claimed = 4
    }
}
