namespace GooglePlayGames.BasicApi.Multiplayer {
    /// <summary>
    /// Callback signature of of the function called
    /// <c>GooglePlayGames.Multiplayer.IRealTimeMultiplayerClient.InvitationReceivedDelegate</c> if an invitation is received
    /// for this client.
    /// </summary>
    /// <param name="invitation">Current state of the invitation.</param>
    /// <param name="shouldAutoAccept">
    /// Returns true if <c>GooglePlayGames.Multiplayer.IRealTimeMultiplayerClient.AcceptFromInbox</c> was invoked
    /// and the sequence of processing the fulfilling the invitation
    /// indicate the game should launch immediately.
    /// </param>
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
