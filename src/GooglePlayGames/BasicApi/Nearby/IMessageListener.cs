namespace GooglePlayGames.BasicApi.Nearby {
    /// <summary>
    /// Listener interface for receiving callbacks for messages from remote endpoints.
    /// </summary> 
    public interface IMessageListener {
        /// <summary>
        /// Indicates that a message was received from a remote endpoint.
        /// </summary>
        /// <param name="remoteEndpointId">Remote endpoint that sent the message.</param>
        /// <param name="data">Data in the message.</param>
        /// <param name="isReliableMessage">
        /// If <c>true</c>, the message is reliable and thus is guaranteeed to arrive.
        /// </param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Indicates that a remote endpoint has disconnected.
        /// </summary>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
