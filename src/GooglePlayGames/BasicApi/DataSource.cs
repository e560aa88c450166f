namespace GooglePlayGames.BasicApi {
    /// <summary>
    /// The data source to load data.
    /// </summary>
    public enum DataSource {
        /// <summary>
        /// Read from the local cache or the network, depending on whether the local
        /// cache is fresh or stale. This is the default data source.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Read only from the network.
        /// </summary>
        ReadNetworkOnly = 1
    }
}
