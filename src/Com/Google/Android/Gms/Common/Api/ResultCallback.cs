namespace Com.Google.Android.Gms.Common.Api {

/// <summary>
///  Receives the result of an API call.
/// </summary>
public interface ResultCallback<R> where R : Result
{
    /// <summary>
    /// R is constrained to Result, so onResult can always read getStatus.
    /// </summary>
    void onResult(R result);
}
} // Com.Google.Android.Gms.Common.Api
