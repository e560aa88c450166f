/*
 * Options for handling the status bar; Ignore is zero and so the default.
 */
namespace ChartboostSDK {
    public enum CBStatusBarBehavior {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2
    }
}
