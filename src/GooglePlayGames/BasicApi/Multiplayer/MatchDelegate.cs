namespace GooglePlayGames.BasicApi.Multiplayer {
    /// <summary>
    /// Callback signature for <c>GooglePlayGames.Multiplayer.IRealTimeMultiplayerClient.CreateFromInvitationScreen</c>.
    /// Essentially, this has the same signature as ShowWaitingRoomUI except
    /// that it passes the status parameter last (so we can have an optional
    /// return with still following parameters from that same callback).
    /// </summary>
    /// <param name="match">Current state of the match; <c>null</c> is an error.</param>
    /// <param name="shouldAutoLaunch">
    /// Returns true if <c>GooglePlayGames.Multiplayer.IRealTimeMultiplayerClient.CreateFromInvitationScreen</c> was previously invoked,
    /// and the waiting room has entered a state that it should automatically
    /// launched.
    /// </param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
