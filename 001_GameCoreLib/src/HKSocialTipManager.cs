using UnityEngine;

/// <summary>
/// Social tips (the small prompt that leads to a chat); it keeps the callback to run when the
/// chat window is opened from a tip.
/// </summary>
public class HKSocialTipManager : HKSingletonMonoBehaviour<HKSocialTipManager>
{
    public delegate void OpenChatWinCallBackDelegate();

    public OpenChatWinCallBackDelegate openChatWinCallBack;

    /// <summary>Runs the kept callback once, then forgets it.</summary>
    public void OnChatWinOpened()
    {
        var callBack = openChatWinCallBack;
        openChatWinCallBack = null;
        if (callBack != null) callBack();
    }
}
