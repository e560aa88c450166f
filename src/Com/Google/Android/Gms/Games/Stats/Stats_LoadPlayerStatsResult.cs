namespace Com.Google.Android.Gms.Games.Stats {

using Com.Google.Android.Gms.Common.Api;


/// <summary>
///  The result of loading a user&apos;s stats.
/// </summary>
public interface Stats_LoadPlayerStatsResult : Result
{
    /// <summary>
    ///  Gets the stats associated with this load request.
    /// </summary>
    /// <returns>
    ///  The stats return by this load request.Note: The return stats will never be
    ///                    null.
    /// </returns>
    PlayerStats getPlayerStats();
}
} // Com.Google.Android.Gms.Games.Stats
