using GameCoreLib;
using UnityEngine;

/// <summary>
/// 简易聊天窗体, attached to the hero info bar; the voice button shows only where voice chat is
/// offered.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SimpleChatWindow, LayerType = WindowLayerType.Permanent)]
public class HKSimpleChatWindow : HKUIWindowBase
{
    /// <summary>
    /// Called when the chat window is opened from here; the hot-fix bridge builds it too. No
    /// code fixes its parameters.
    /// </summary>
    public delegate void OpenChatWinCallBackDelegate();

    public GameObject voiceBtn;

    public void ShowVoice(bool _show)
    {
        if (voiceBtn != null)
        {
            voiceBtn.SetActive(_show);
        }
    }
}
