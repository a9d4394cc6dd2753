namespace ElnoDex
{
    /// <summary>
    /// Levels of HKLogger, most severe first: HKLogger drops every level ordered after Info
    /// (that is Debug) under DebugEnv.Make.
    /// </summary>
    public enum LogLevels
    {
        Error,
        Warning,
        Info,
        Debug,
    }
}
