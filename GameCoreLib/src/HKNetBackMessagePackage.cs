/// <summary>
/// The replies a command parser is handed with (HKCommandSys.parseData).
/// </summary>
public class HKNetBackMessagePackage
{
    /// <summary>
    /// Called once every reply of a request is back.
    /// </summary>
    public delegate void RequestMessageAllBackHandle();
}
