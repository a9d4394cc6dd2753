/*
 * A scene pickup that refills HP or soul energy when the local player's hero, with the matching
 * power, walks into its trigger, and then uses itself up. OnTriggerEnter filters the collider and
 * applies the refill. HP is restored locally only outside multi-PVE, and in multi-PVE the server
 * is told through the world boss manager instead. Dead then plays the effects and sound, sets
 * isDead so later entries are ignored, and swaps in DeadPre at the same position and rotation. If
 * DeadPre is unset, the original object stays in the scene but no longer reacts.
 */
using XLua;
using UnityEngine;

/// <summary>
/// 血池红蓝瓶端 就是红蓝瓶子 N64时期
/// </summary>
public class Trap_Com_HPGPAdd : HKTrapBase
{
    public Animator animator;

    /// <summary>
    /// 死亡特效
    /// </summary>
    public string DeadEffect;

    /// <summary>
    /// 加血、蓝特效
    /// </summary>
    public string AddEffect;
    /// <summary>
    /// 最大加血、加怒百分比
    /// </summary>
    private float max;

    /// <summary>
    /// 物体死亡之后的替换预设体
    /// </summary>
    public GameObject DeadPre;

    /// <summary>
    /// 是否吃掉
    /// </summary>
    private bool isDead = false;
    /// <summary>
    /// 加血\怒的方式
    /// </summary>
    public HKSpriteDefine.HKSpritePower power = HKSpriteDefine.HKSpritePower.Friendly;


    /// <summary>
    /// 是否是加血技能 否则是加怒气技能
    /// </summary>
    public bool IsHp=true;

    /// <summary>
    /// 上次销毁时间
    /// </summary>
    private float LastTime;

    /// <summary>
    /// 当前场景特效物体
    /// </summary>
    private GameObject effectGameObject;

    [DoNotGen]
    public override void Init(TrapConfig _config)
    {
        base.Init(_config);
    }

    private void OnTriggerEnter(Collider _collision)
    {
        // Needed because the object can stay in the scene after being eaten when DeadPre is null.
        if (isDead)
            return;
        HKHeroL hero = _collision.gameObject.GetComponent<HKHeroL>();
        if (hero == null)
            return;
        // Only the local player's hero can eat it, so other heroes passing through are ignored.
        if (hero != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
            return;
        // A transformed hero is excluded even when it is the local hero.
        if (hero is HKHeroTurnedL)
            return;
        // The hero's power must equal the configured one, which defaults to Friendly.
        if (hero.power != power)
            return;
        if (IsHp)
        {
            //恢复
            if (!CommonTools.IsInMultiPVE())
            {
                // Passes the full max HP as the amount, so the pickup requests a complete refill
                // rather than a fraction.
                hero.AddSpriteHP((int)hero.Data.hp_max);
                // Broadcast so listeners showing current or max HP refresh.
                CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.CurrHPOrMaxHPChange, null);
            }
        }
        else
        {
            //恢复::能量槽
            hero.Data.AddSoul(100);
            GameObject skillWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.BianShenControlWindow, false);
            // The control window is refreshed only when it exists, so the soul bar shows the new
            // value.
            if (skillWindow != null)
            {
                HKUIBianShenControlWindow controlWindow = skillWindow.GetComponent<HKUIBianShenControlWindow>();
                controlWindow.UpdateInfo();
            }
        }
        // In multi-PVE the HP branch added nothing locally, so the server receives this trap's ID
        // and which kind was eaten.
        if (CommonTools.IsInMultiPVE() && hero == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().EatHotPoolToServer(config.ID, IsHp);
        }
        Dead(hero);
    }


    /// <summary>
    /// 玩家吃掉
    /// </summary>
    /// <param name="spriteL">吃的主体</param>
    [DoNotGen]
    public void Dead(HKSpriteL spriteL)
    {
        PlayAddBloodEffect(spriteL.gameObject);
        PlayDeadEffct();
        // Set after the effects are started and before any replacement, so re-entry during this
        // frame or after is blocked.
        isDead = true;
        HKAudio.Play("Sound_at_SceneTrap_JiTan_2", 1f);

        //替换预设体
        if (DeadPre == null)
        {
            return;
        }
        GameObject go = GameObject.Instantiate(DeadPre);
        if (go == null)
        {
            return;
        }
        go.transform.position = this.transform.position;
        go.transform.rotation = this.transform.rotation;
        // The original is destroyed only after a replacement has been spawned.
        Destroy(this.gameObject);
    }

    [DoNotGen]
    public void PlayDeadEffct()
    {
        if (string.IsNullOrEmpty(DeadEffect))
        {
            return;
        }
        HKEffectDataBase effect = new HKEffectDataBase
        {
            path = DeadEffect,
            effectBindPosType = EffectBindPosType.None,
            IsRelativelyCoordinate = true,
        };
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effect, gameObject);
    }
    [DoNotGen]
    public GameObject PlayAddBloodEffect(GameObject _go)
    {
        // The add effect plays only for the HP variant with a configured path, and null is
        // returned otherwise.
        if (string.IsNullOrEmpty(AddEffect) || IsHp==false)
        {
            return null;
        }
        HKEffectDataBase effect = new HKEffectDataBase
        {
            path = AddEffect,
            effectBindPosType = EffectBindPosType.Rig_Point_Mid
        };
        return HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effect, _go);
    }
}
