namespace Com.Google.Android.Gms.Common.Api {

/// <summary>
///  Represents the final result of invoking an API method.
/// </summary>
public interface Result
{
    /// <summary>
    /// Every result type carries its Status, reachable through this call.
    /// </summary>
    Status getStatus();
}
} // Com.Google.Android.Gms.Common.Api
