/*
 * Permanent window that lists the player's buffs in an HKUIBuffGrid. SetPlayer stores the sprite
 * and fills the grid once. After that, the two buff-change events refill it from spriteL, and
 * Update asks the grid to refresh buff times every fifth frame.
 */
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.PlayerBuffTipWindow,
    LayerType = WindowLayerType.Permanent)]
public class HKBuffTipWindow : HKUIWindowBase
{
    public HKSpriteL spriteL;

    public HKUIBuffGrid buffGrid;

    private void Awake()
    {
    }

    protected override void RegisterEvent()
    {
        base.RegisterEvent();
        // Both handlers read through spriteL, so SetPlayer has to have run before either event
        // fires.
        OnEvent(HKDispatcherEventDefine.Hero_Server_Buff_Change_Event,
            obj => HeroServerBuffUpdate(spriteL.spriteServerBackBuff.buffList));
        OnEvent(HKDispatcherEventDefine.Hero_Client_Buff_Change_Event,
            obj => HeroClientBuffUpdate(spriteL.SpriteBuff.buffContinueList));
    }

    public void SetPlayer(Transform _parent, HKSpriteL _spriteL)
    {
        // Local position and scale are reset so the window sits at the new parent's origin at unit
        // scale.
        transform.parent = _parent;
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        SetPlayer(_spriteL);
    }

    public void SetPlayer(HKSpriteL _spriteL)
    {
        spriteL = _spriteL;
        // This first fill reads the hero's list from HKSpriteManager, not from the sprite that was
        // passed in.
        HeroServerBuffUpdate(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.spriteServerBackBuff.buffList);
    }

    public void HeroClientBuffUpdate(List<HKBuffL> _buffls)
    {
        table_buff buff =
            DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffDataById(10001, 1);
        HKBuffL b = HKBuffDataManager.CreateBuff(buff);
        b.startTime = Time.time;
        b.liveTime = 30;
        _buffls = new List<HKBuffL>();
        _buffls.Add(b);
        buffGrid.UpdateBuff(_buffls);
    }

    public void HeroServerBuffUpdate(List<ServerBackBaseBuff> _buffls)
    {
        buffGrid.UpdateBuff(_buffls);
    }

    private void Update()
    {
        // Only frames divisible by 5 refresh the times, e.g. frames 5, 10 and 15.
        if (Time.frameCount%5 == 0)
        {
            buffGrid.UpdateBuffTime();
        }
    }
}
