/*
 * Drives the in-battle transform button: it shows the hero's soul count, and on a press it turns
 * the hero into the form picked in HKTurnManager and tells the server. IsTurning locks the button
 * from the press until ToHuman runs. IsStateLv2 marks the second stage reported through
 * ToStateLv2. Both static entry points look up the window through HKUIManager and do nothing when
 * it is not found. UpdateInfo is the one place where the label and the button state are redrawn,
 * so every state change ends by calling it.
 */
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 战斗中的变身按钮：显示主角的魂魄，按下时主角变成选定的形态（HKTurnManager.selectedState），
/// 变身结束（回到人形）时按钮恢复
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.BianShenControlWindow, LayerType = WindowLayerType.Permanent)]
public class HKUIBianShenControlWindow : HKUIWindowBase
{
    public UIButton bianShenButton;
    public UILabel soulLabel;

    /// <summary>
    /// 变身进行中（从按下按钮到回到人形）
    /// </summary>
    public bool IsTurning { get; private set; }

    /// <summary>
    /// 变身已到第二段
    /// </summary>
    public bool IsStateLv2 { get; private set; }

    /// <summary>
    /// 主角现在是变身后的形态
    /// </summary>
    public bool IsTurned
    {
        get
        {
            HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            // The hero counts as turned when its current player state differs from the state cast
            // from its occupation. A missing hero or missing data reads as not turned.
            return null != hero && null != hero.Data && hero.playerState != (HKSpriteDefine.HKPlayerState)hero.Data.occupation;
        }
    }

    private void Awake()
    {
        if (null != bianShenButton)
        {
            EventDelegate.Add(bianShenButton.onClick, delegate () { SelectWindowButton(); });
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        UpdateInfo();
    }

    public override void OnUpdateInfo()
    {
        base.OnUpdateInfo();
        UpdateInfo();
    }

    /// <summary>
    /// 刷新魂魄与按钮
    /// </summary>
    public void UpdateInfo()
    {
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (null != soulLabel && null != hero && null != hero.Data)
        {
            soulLabel.text = hero.Data.currentSoul.ToString();
        }
        if (null != bianShenButton)
        {
            // While turning, the button is disabled so a second press cannot start another turn;
            // the true argument applies the colour at once.
            bianShenButton.SetState(IsTurning ? UIButtonColor.State.Disabled : UIButtonColor.State.Normal, true);
        }
    }

    /// <summary>
    /// 按下变身：主角变成选定的形态，持续变身第一段的时间；返回变身后的玩家（没有主角或已在变身中时为空）
    /// </summary>
    public HKPlayerL SelectWindowButton()
    {
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        // A missing or dead hero, or a turn already running, returns null and leaves the flags
        // untouched.
        if (null == hero || hero.IsDead() || IsTurning)
        {
            return null;
        }
        HKSpriteDefine.HKPlayerState state = HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().selectedState;
        // None means no form has been chosen, so nothing happens.
        if (state == HKSpriteDefine.HKPlayerState.None)
        {
            return null;
        }
        // The first stage lasts HKGameParam.turned_lv1_time; the second stage is signalled later
        // through ToStateLv2.
        hero.TurnPlayerState(state, HKGameParam.turned_lv1_time);
        // The hero turns at once; the server is told, and its 100906 back only syncs the button.
        HKRequestManager.getInstance().tellServerBianShen((int)state);
        // The flags are set before UpdateInfo so that the call below disables the button.
        IsTurning = true;
        IsStateLv2 = false;
        UpdateInfo();
        return hero;
    }

    /// <summary>
    /// 回到人形后恢复按钮
    /// </summary>
    public void ResumeHumanUI()
    {
        IsTurning = false;
        IsStateLv2 = false;
        UpdateInfo();
    }

    /// <summary>
    /// 变身的主角回到人形（HKHeroTurnedL）
    /// </summary>
    public static void ToHuman()
    {
        // Only a window that is found gets reset; otherwise nothing changes.
        HKUIBianShenControlWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIBianShenControlWindow>(HKUIDefine.WindowType.BianShenControlWindow, false);
        if (null != window)
        {
            window.ResumeHumanUI();
        }
    }

    /// <summary>
    /// 变身进入第二段（HKHeroTurnedL.ToLv2）
    /// </summary>
    public static void ToStateLv2()
    {
        HKUIBianShenControlWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIBianShenControlWindow>(HKUIDefine.WindowType.BianShenControlWindow, false);
        if (null != window)
        {
            window.IsStateLv2 = true;
            window.UpdateInfo();
        }
    }
}
