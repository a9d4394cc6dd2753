using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sends floating tips to the tips window (WindowType.Tips): player messages float up one after
/// another, spaced by the window's interval; captions show in the middle of the screen; item
/// gains float as item messages; a rise of the hero's power is shown once the last one is done.
/// </summary>
public class HKMsgTipsTools : HKSingletonMonoBehaviour<HKMsgTipsTools>
{
    public enum eTipsStyle
    {
        Caption
    }

    /// <summary>
    /// Seconds a caption stays in the middle of the screen.
    /// </summary>
    public float captionDuration = 2f;

    private Queue<HKMsgObj> roleMsgs = new Queue<HKMsgObj>();

    private long shownPower = -1;

    private HKMsgTipsWindow TipsWindow
    {
        get
        {
            return HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKMsgTipsWindow>(HKUIDefine.WindowType.Tips);
        }
    }

    /// <summary>
    /// Floats a message over the player. Callers pass a broadcast kind as the int; the float text
    /// looks the same for every kind.
    /// </summary>
    public void sendRoleMsg(string _msg, int _type = 0)
    {
        if (string.IsNullOrEmpty(_msg))
        {
            return;
        }
        roleMsgs.Enqueue(new HKMsgObj { msg = _msg });
        ShowNextRoleMsg();
    }

    public void sendRoleMsg(string _msg, eTipsStyle _style)
    {
        HKMsgTipsWindow window = TipsWindow;
        if (null != window)
        {
            window.ShowCommonMsg(_msg, captionDuration, Vector3.zero);
        }
    }

    /// <summary>
    /// Floats "item +count".
    /// </summary>
    public void SendGetItemMsg(int _itemId, int _itemCount)
    {
        roleMsgs.Enqueue(new HKMsgObj { itemId = _itemId, itemCount = _itemCount });
        ShowNextRoleMsg();
    }

    /// <summary>
    /// True while system notices wait for the one showing. Nothing in this build queues system
    /// notices, so none ever wait.
    /// </summary>
    public bool isWaitSysMsg()
    {
        return false;
    }

    /// <summary>
    /// Shows how far the hero's power rose since it was last shown.
    /// </summary>
    public void sendWaitPowerMsg()
    {
        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (null == hero)
        {
            return;
        }
        long power = hero.Data.power;
        if (shownPower >= 0 && power > shownPower)
        {
            HKMsgTipsWindow window = TipsWindow;
            if (null != window)
            {
                window.setPowerChangeMsg(shownPower, power - shownPower, true);
            }
        }
        shownPower = power;
    }

    public void HidePowerMsg()
    {
        HKMsgTipsWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKMsgTipsWindow>(HKUIDefine.WindowType.Tips);
        if (null != window)
        {
            window.ResutPowerMsg();
        }
    }

    public void HideCommonMsg()
    {
        HKMsgTipsWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKMsgTipsWindow>(HKUIDefine.WindowType.Tips);
        if (null != window)
        {
            window.HideCommonMsg();
        }
    }

    private void ShowNextRoleMsg()
    {
        if (roleMsgs.Count == 0)
        {
            return;
        }
        HKMsgTipsWindow window = TipsWindow;
        if (null == window || window.hasRoleMsgView())
        {
            return;
        }
        window.SetRoleMsg(roleMsgs.Dequeue());
    }

    /// <summary>
    /// Messages that had to wait float once the window's interval has passed.
    /// </summary>
    private void Update()
    {
        ShowNextRoleMsg();
    }
}
