/*
 * On start the owner turns to a random yaw. At the key frame it is hidden, locked with Banlock and
 * slid forward. When the move completes, it reappears, triggers attack_04, spawns an end effect at
 * its bottom rig point and removes the lock.
 */
using System;
using UnityEngine;

public class HkSpell_5158 : HKSpellDataL {
    public Vector3 toPos;

    public HkSpell_5158(table_skill _data, HKSpriteL _owner) : base(_data, _owner) {

    }
    public override void SpellStart() {
        base.SpellStart();
        // 怪物进场， 随机方向生成
        var angle = UnityEngine.Random.Range(0f, 360f);
        // The rotation happens at start, so the key-frame slide, which reads forward later, goes
        // in this random direction.
        owner.HKTransform.localEulerAngles = new Vector3(owner.HKTransform.localEulerAngles.x, owner.HKTransform.localEulerAngles.y + angle, owner.HKTransform.localEulerAngles.z);
    }
    public override void AttackKeyFrame() {
        base.AttackKeyFrame();
        //隐藏模型
        owner.ShowOrHideByMeshRender(false, isEnableBehaviourItem: true, isCancleChangeMat: true);
        owner.AddDisableAction(HKSpriteStateDisableActionDefine.Banlock);
        HKToolsUtil.MoveByTime(owner.gameObject, 0.6f, 16f, owner.HKTransform.forward, true, () => {
            owner.ShowOrHideByMeshRender(true, isEnableBehaviourItem: true, isCancleChangeMat: true);
            owner.HKAnimator.SetTrigger("attack_04");
            var effectParams = new HKEffectDataBase() {
                path = "FX/CH/CH_M049/FX_CH_M049_Skill_Shunguang_End",
                effectBindPosType = EffectBindPosType.Rig_Point_Bottom,
                IsRelativelyCoordinate = false
            };
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectParams, owner.gameObject);
            owner.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);
        });
    }
    public override void SpellEnd() {
        base.SpellEnd();
        // Banlock is removed at spell end as well as in the move callback.
        owner.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);
    }
}
