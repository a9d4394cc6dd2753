/*
 * A standalone variant of the same pickup that any sprite of the matching power can trigger, not
 * just the local hero. Outside multi-player PVP it heals half of max HP or adds 25 soul locally,
 * then destroys itself. Inside multi-player PVP a hero only sends a trigger request with the ID of
 * the scene skill on this object. In that case nothing is consumed here, which leaves Destroy and
 * IsDead available to other callers.
 */
using XLua;
using UnityEngine;

/// <summary>
/// 血池红蓝瓶端 就是红蓝瓶子 N64时期
/// </summary>
public class Trap_Com_HPGPAdd_Test : MonoBehaviour
{
    public Animator animator;
    /// <summary>
    /// 死亡特效
    /// </summary>
    public string DeadEffect;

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
    public bool IsHp = true;

    /// <summary>
    /// 当前场景特效物体
    /// </summary>
    private GameObject effectGameObject;

    void OnTriggerEnter(Collider _collision)
    {
        if (isDead)
            return;

        // Accepts any HKSpriteL, so non-player sprites count as long as their power matches.
        HKSpriteL spirite = _collision.gameObject.GetComponent<HKSpriteL>();
        if (spirite == null)
            return;

        if (spirite is HKHeroTurnedL)
            return;

        if (spirite.power != power)
            return;

        if (!CommonTools.IsInMorePVP())
        {
            if (IsHp)
            {
                //恢复
                long HPMax = (long)spirite.Data.hp_max/2;
                HKDebug.LogOrange("爆符技能加血血量为："+ HPMax, "HKDEBUG");
                // The cast happens before the halving, so integer division applies: hp_max 1001
                // gives 500.
                spirite.AddSpriteHP(HPMax);
                CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.CurrHPOrMaxHPChange, null);
            }
            else
            {
                //恢复::能量槽
                int addSoul = 25; 
                // A fixed 25 soul is added, unlike the HP branch, which scales with max HP.
                spirite.Data.AddSoul(addSoul);
                GameObject skillWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.BianShenControlWindow, false);
                if (skillWindow != null)
                {
                    HKUIBianShenControlWindow controlWindow = skillWindow.GetComponent<HKUIBianShenControlWindow>();
                    controlWindow.UpdateInfo();
                }
            }
            Dead(spirite);
        }
        else
        {
            // In PVP, sprites that are not heroes trigger nothing.
            if (spirite is HKHeroL)
            {
                HKSceneSkillL skill = base.gameObject.GetComponent<HKSceneSkillL>();
                // Without an HKSceneSkillL on this same object, no request is sent.
                if (null == skill)
                    return;
                HKRequestManager.getInstance().SKILL_TriggerXuechi(skill.GetId());
            };
        }
    }


    /// <summary>
    /// 玩家吃掉
    /// </summary>
    /// <param name="spriteL">吃的主体</param>
    public void Dead(HKSpriteL spriteL)
    {
        PlayAddBloodEffect(spriteL.gameObject);
        //真正吃掉
        Destroy();
    }

    public void Destroy()
    {
        PlayDeadEffct();
        // Flagged so that a trigger arriving before the object is actually removed returns early.
        isDead = true;
        HKAudio.Play("Sound_at_SceneTrap_JiTan_2", 1f);
        // This calls Unity's Object.Destroy overload, not this parameterless method.
        Destroy(this.gameObject);
    }

    public void PlayDeadEffct()
    {
        if (string.IsNullOrEmpty(DeadEffect))
        {
            return;
        }
        HKEffectDataBase effect = new HKEffectDataBase
        {
            path = DeadEffect,
            IsRelativelyCoordinate = true,
            worldRotationZero = true,
        };
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effect, gameObject);
    }
    public GameObject PlayAddBloodEffect(GameObject _go)
    {
        // The path is fixed and IsHp is not checked, so this effect also plays for soul pickups.
        HKEffectDataBase effect = new HKEffectDataBase
        {
            path = "FX/BUFF/FX_UI_Buff_Xixue_02",
            effectBindPosType = EffectBindPosType.Rig_Point_Mid
        };
        return HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effect, _go);
    }

    public bool IsDead()
    {
        return isDead;
    }
}
