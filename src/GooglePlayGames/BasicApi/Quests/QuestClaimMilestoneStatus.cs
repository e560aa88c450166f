namespace GooglePlayGames.BasicApi.Quests {
    /// <summary>
    /// Contains the status codes for a quest claim operation.
    /// </summary>
    public enum QuestClaimMilestoneStatus {
        /// <summary>
        /// Milestone was claimed successfully.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Milestone could not be claimed, because a milestone with that ID could not be found.
        /// </summary>
        BadInput = 1,

        /// <summary>
        /// Milestone could not be claimed, because the milestone has already been claimed.
        /// </summary>
        MilestoneAlreadyClaimed = 5,

        /// <summary>
        /// There was an internal error while processing the claim request.
        /// </summary>
        InternalError = 2,

        /// <summary>
        /// Milestone could not be claimed because the user is not authorized.
        /// </summary>
        NotAuthorized = 3,

        /// <summary>
        /// Fail to claim milestone because claim failed.
        /// </summary>
        MilestoneClaimFailed = 6,

        /// <summary>
        /// Claim milestone operation timed outw.
        /// </summary>
        Timeout = 4
    }
}
