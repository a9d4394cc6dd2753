/// <summary>
/// Development switches of systems that must match the server's settings. Both are off unless
/// turned on ("若开启" / "手动开启" at their users).
/// </summary>
public static class HKDevSystemConfig
{
    /// <summary>
    /// Random number sync: requests carry the next HKRandom short and replies are checked against
    /// it. The server must be set the same way, or the fields after it are read shifted.
    /// </summary>
    public static bool RandomSeed = false;

    /// <summary>
    /// Arena 1v1: a match found from the menu enters the scene at once, without the
    /// confirmation step.
    /// </summary>
    public static bool JingJiChang_Invitation = false;
}
