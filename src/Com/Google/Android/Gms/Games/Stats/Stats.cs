namespace Com.Google.Android.Gms.Games.Stats {
using Com.Google.Android.Gms.Common.Api;




/// <summary>
///  The Stats API gives users access to their gameplay stats.
/// </summary><para>
/// Formerly <c>com.google.android.gms.games.achievement.Stats</c>
/// </para>
public interface Stats {

    /// <summary>
    ///  Load the user&apos;s stats for the currently signed in account. <para> Requires the <see
    /// cref="Com.Google.Android.Gms.Games.Games#SCOPE_GAMES"/> scope. </para>
    /// </summary>
    /// <param name="apiClient"> The client to use when loading the stats </param>
    /// <param name="forceReload">
    ///  If true, this call will clear any locally cached data and attempt
    ///     to fetch the latest data from the server. This would commonly be used
    ///     for something like a swipe-to-refresh interaction. Normally, if valid
    ///     data is available locally, it will be returned to the caller without
    ///     blocking. </param>
    PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient apiClient,
                                                          bool forceReload);
}
} // Com.Google.Android.Gms.Games.Stats
