/*
 * Reasons a Chartboost click can fail, numbered upward from zero.
 */
namespace ChartboostSDK {
    public enum CBClickError {
        UriInvalid = 0,
        UriUnrecognized = 1,
        AgeGateFailure = 2,
        Internal = 3
    }
}
