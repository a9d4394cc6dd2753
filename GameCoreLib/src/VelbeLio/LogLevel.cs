namespace VelbeLio
{
    /// <summary>
    /// Least to most severe: HKLogger prints a level at or above its level, sends below WARN to
    /// Log, WARN to LogWarning and above to LogError.
    /// </summary>
    public enum LogLevel
    {
        TRACE,
        DEBUG,
        INFO,
        WARN,
        ERROR,
        FATAL,
    }
}
