namespace GooglePlayGames.BasicApi.Nearby {
    /// <summary>
    /// Listener interface for receiving callbacks for endpoint discovery.
    /// </summary>
    public interface IDiscoveryListener {
        /// <summary>
        /// Indicates that there has been an advertiser/broadcaster found.
        /// </summary>
        /// <param name="discoveredEndpoint">Endpoint details about the advertiser/broadcaster.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Indicates that an advertiser/broadcaster has gone away.
        /// </summary>
        /// <param name="lostEndpointId">Endpoint ID of the lost entry.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
