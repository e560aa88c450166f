namespace GooglePlayGames.BasicApi.Nearby {
    /// <summary>
    /// Status codes for the Nearby Bootstrapping API.
    /// </summary>
    public enum InitializationStatus {
        /// <summary>
        /// Indicates the operation was successful.
        /// </summary>
        Success = 0,

        /// <summary>
        /// Indicates the service needs an update/to be upgraded before usage.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// Indicates an internal error has occurred.
        /// </summary>
        InternalError = 2
    }
}
