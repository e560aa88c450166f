/*
 * Verbosity levels for analytics logging, from None (zero) up to All.
 */
namespace Analytics {
    public enum LogLevel {
        None = 0,
        CriticalOnly = 1,
        Debug = 2,
        All = 3
    }
}
