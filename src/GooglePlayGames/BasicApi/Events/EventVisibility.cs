using GooglePlayGames.Native;

namespace GooglePlayGames.BasicApi.Events {
    /// <summary>
    /// The visibility of any updates to a particular event in the UI. Unless
    /// stated otherwise, this value doesn't apply to any version earlier than
    /// Android SDK 16. (4.1)
    /// </summary>
    public enum EventVisibility {
        /// <summary>
        /// Hides event updates from the UI. This is the default value.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Reveal event updates in the UI.
        /// </summary>
        Revealed = 2
    }
}
