/// <summary>
/// What to open once the hero is back in the city from an instance; sent to the server as one
/// byte with the back-to-city request (HKRequestManager.reqinstanceGoCity).
/// </summary>
public class HKInstanceToCityOpenWinDefine
{
    // No code names a member; only the type is used.
    public enum type
    {
    }
}
