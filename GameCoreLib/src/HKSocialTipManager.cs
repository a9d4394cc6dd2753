using UnityEngine;

/// <summary>
/// Social tips (the small prompt that leads to a chat); it keeps the callback to run when the
/// chat window is opened from a tip.
/// </summary>
public class HKSocialTipManager : HKSingletonMonoBehaviour<HKSocialTipManager>
{
    public delegate void OpenChatWinCallBackDelegate();

    public OpenChatWinCallBackDelegate openChatWinCallBack;

}
