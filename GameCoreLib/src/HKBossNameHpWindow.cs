/*
 * Shows one boss's name, health bar and server buffs in a permanent window. BossHpChange is the
 * entry point when a boss's health changes: it rebinds the open window to that boss and refreshes.
 * OnUpdateInfo redraws everything for the boss already bound in monsterl. Both paths read only
 * monsterl, so a boss must be bound before anything is shown.
 */
using GameCoreLib;
using UnityEngine;

/// <summary>
/// Boss的名字、血条与buff：绑定一个Boss，Boss受伤或buff变化时刷新
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.BossNameHPWinow, LayerType = WindowLayerType.Permanent)]
public class HKBossNameHpWindow : HKUIWindowBase
{
    public UILabel nameLabel;
    public UISlider hpSlider;
    public HKUIBuffGrid buffGrid;

    /// <summary>
    /// 显示中的Boss
    /// </summary>
    public HKSpriteL monsterl;

    /// <summary>
    /// Boss血量变化：窗口已打开时绑定这个Boss并刷新显示
    /// </summary>
    public static void BossHpChange(HKSpriteL _boss)
    {
        if (null == _boss)
        {
            return;
        }
        HKBossNameHpWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKBossNameHpWindow>(HKUIDefine.WindowType.BossNameHPWinow, false);
        // Nothing is bound or drawn while no window is returned or it is hidden, so damage taken
        // then is not remembered.
        if (null == window || !window.gameObject.activeInHierarchy)
        {
            return;
        }
        // Buffs are redrawn only when the boss changes; health is redrawn on every call.
        if (window.monsterl != _boss)
        {
            window.monsterl = _boss;
            window.UpdateBossBuff();
        }
        window.UpdateBossHp();
    }

    public override void OnUpdateInfo()
    {
        base.OnUpdateInfo();
        UpdateBossHp();
        UpdateBossBuff();
    }

    /// <summary>
    /// 刷新名字与血条
    /// </summary>
    public void UpdateBossHp()
    {
        if (null == monsterl || null == monsterl.Data)
        {
            return;
        }
        if (null != nameLabel)
        {
            nameLabel.text = monsterl.Data.m_name_i18n;
        }
        if (null != hpSlider)
        {
            // Example: HP 250 of hp_max 1000 gives 0.25; HP above the maximum is clamped to 1, and
            // a maximum of 0 or less shows an empty bar instead of dividing by zero.
            hpSlider.value = monsterl.Data.hp_max > 0 ? Mathf.Clamp01((float)monsterl.Data.HP / monsterl.Data.hp_max) : 0f;
        }
    }

    /// <summary>
    /// 刷新Boss身上的（服务器）buff
    /// </summary>
    public void UpdateBossBuff()
    {
        // A boss without server buff data leaves the grid as it was.
        if (null == monsterl || null == buffGrid || null == monsterl.spriteServerBackBuff)
        {
            return;
        }
        buffGrid.UpdateBuff(monsterl.spriteServerBackBuff.buffList);
    }
}
