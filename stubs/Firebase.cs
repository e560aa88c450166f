// Stand-in for the Firebase Analytics SDK: each event is printed.
namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public const string EventAppOpen = "app_open";
        public const string EventJoinGroup = "join_group";
        public const string ParameterGroupId = "group_id";

        /// <summary>
        /// Only logs here; unlike the Firebase SDK, collection is not actually switched.
        /// </summary>
        public static void SetAnalyticsCollectionEnabled(bool enabled)
        {
            UnityEngine.Debug.Log("[Firebase] collection " + (enabled ? "enabled" : "disabled"));
        }

        public static void LogEvent(string name)
        {
            UnityEngine.Debug.Log("[Firebase] " + name);
        }

        public static void LogEvent(string name, string parameterName, string parameterValue)
        {
            UnityEngine.Debug.Log("[Firebase] " + name + " " + parameterName + "=" + parameterValue);
        }
    }
}
