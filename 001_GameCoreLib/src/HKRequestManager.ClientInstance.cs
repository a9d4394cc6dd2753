using System;

/// <summary>
/// The gate that requests entering an instance scene go through.
/// </summary>
public partial class HKRequestManager
{
    /// <summary>
    /// Sends a request for entering an instance (hunt-kill match, world boss, ...): _send builds and
    /// sends it. The code names no condition for it, so every request goes out, logged.
    /// </summary>
    public void ReqClientInstanceEnter(Action _send)
    {
        if (null == _send)
        {
            return;
        }
        HKDebug.Log("client instance enter request", "g", GameConst.LOG_TAG_HKDEBUG);
        _send();
    }
}
