namespace ElnoDex
{
    /// <summary>
    /// The environment HKLogger logs for: Make drops Debug messages, Develop keeps every level.
    /// </summary>
    public enum DebugEnv
    {
        Make,
        Develop,
    }
}
