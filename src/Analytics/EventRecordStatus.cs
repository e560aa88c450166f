/*
 * Outcome codes for recording an analytics event; Failed is zero, the default.
 */
namespace Analytics {
    public enum EventRecordStatus {
        Failed = 0,
        Recorded = 1,
        UniqueCountExceeded = 2,
        ParamsCountExceeded = 3,
        LogCountExceeded = 4,
        LoggingDelayed = 5
    }
}
