namespace GooglePlayGames.BasicApi.Quests {
    /// <summary>
    /// Contains status value for a quest accept operation.
    /// </summary>
    public enum QuestAcceptStatus {
        /// <summary>
        /// Quest was accepted successfully.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Quest could not be accepted, because a quest with that ID could not be found.  Either
        /// the QuestID doesn't exist, or has expired.
        /// </summary>
        BadInput = 1,

        /// <summary>
        /// There was an internal error while processing the claim request.
        /// </summary>
        InternalError = 2,

        /// <summary>
        /// Quest could not be accepted, because the user is not authorized.
        /// </summary>
        NotAuthorized = 3,

        /// <summary>
        /// Quest could not be accepted, because the operation timed out.
        /// </summary>
        Timeout = 4,

        /// <summary>
        /// Fail to accept quest because quest is no longer available.
        /// </summary>
        QuestNoLongerAvailable = 5,

        /// <summary>
        /// Quest could not be excepted, because it was not started.  This occurs when a quest
        /// is accepted outside of its <see cref="IQuest.StartTime" /> from <see cref="IQuest.AcceptTime" />
        /// </summary>
        QuestNotStarted = 6
    }
}
