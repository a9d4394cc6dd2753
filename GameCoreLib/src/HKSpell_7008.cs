/*
 * Runs a two-phase reposition skill for its owner: SpellStart plays a start effect and adds the
 * Banlock disable action, and AttackKeyFrame later moves the owner, shows its mesh, triggers
 * "attack_04", plays an end effect and removes Banlock. If toPos is non-zero, the owner is placed
 * there after a 0.6 second timer and toPos is cleared; otherwise the owner turns by a random angle
 * and is moved along its forward over 0.6 seconds before the same finish.
 */
using System;
using DG.Tweening;
using UnityEngine;

using Random = UnityEngine.Random;

public class HKSpell_7008 : HKSpellDataL
{
    /// <summary>
    /// Zero means no target is set; any other value selects the delayed placement branch in
    /// AttackKeyFrame.
    /// </summary>
    public Vector3 toPos = Vector3.zero;

    public HKSpell_7008(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
    {
    }

    public override void SpellStart()
    {
        base.SpellStart();
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(new HKEffectDataBase()
            {
                path = "FX/CH/CH_M038/FX_CH_M038_Skill_Shanxian_Start",
                IsRelativelyCoordinate = true
            }, owner.gameObject);
        // Banlock stays on until either AttackKeyFrame callback or SpellEnd removes it.
        owner.AddDisableAction(HKSpriteStateDisableActionDefine.Banlock);
    }

    public override void AttackKeyFrame()
    {
        base.AttackKeyFrame();
        if (toPos!=UnityEngine.Vector3.zero)
        {
            vp_Timer.In(0.6f,()=> {
                owner.HKTransform.position = toPos;
                owner.ShowOrHideByMeshRender(true, true,true);
                // Cleared so a later cast takes the random-move branch unless toPos is set again.
                toPos = UnityEngine.Vector3.zero;
                owner.HKAnimator.SetTrigger("attack_04");
                HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(new HKEffectDataBase()
                {
                    path="FX/CH/CH_M038/FX_CH_M038_Skill_Shanxian_End",
                    IsRelativelyCoordinate = true
                }, owner.gameObject);
                owner.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);
            });
        }
        else
        {
            float random = Random.Range(0f, 360f);
            // Adds a random 0–360 degree turn to the y angle only, keeping x and z, so the forward
            // passed to the move below points the rotated way.
            owner.HKTransform.localEulerAngles = new UnityEngine.Vector3(owner.HKTransform.localEulerAngles.x, owner.HKTransform.localEulerAngles.y + random, owner.HKTransform.localEulerAngles.z);
            HKToolsUtil.MoveByTime(owner.gameObject, 0.6f, 16, owner.HKTransform.forward, true, () =>
            {
                owner.ShowOrHideByMeshRender(true, true, true);
                owner.HKAnimator.SetTrigger("attack_04");
                HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(new HKEffectDataBase()
                {
                    path = "FX/CH/CH_M038/FX_CH_M038_Skill_Shanxian_End",
                    IsRelativelyCoordinate = true
                }, owner.gameObject);
                owner.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);
            });
        }
    }

    public override void SpellEnd()
    {
        base.SpellEnd();
        // Removes Banlock here as well, in case the spell ends before an AttackKeyFrame callback
        // has run.
        owner.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);
    }
}
