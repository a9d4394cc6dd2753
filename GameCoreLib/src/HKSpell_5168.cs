/*
 * At the key frame the owner is hidden, turned by a random yaw, locked with Banlock and slid
 * forward. When the move finishes, the callback shows the owner again, triggers attack_04, spawns
 * an end effect at its bottom rig point and removes the lock.
 */
using System;
using UnityEngine;

public class HkSpell_5168 : HKSpellDataL
{
    public HkSpell_5168(table_skill _data, HKSpriteL _owner) : base(_data, _owner){
    }
    public override void SpellStart(){
        base.SpellStart();
    }
    public override void AttackKeyFrame(){
        base.AttackKeyFrame();
        //隐藏模型
        owner.ShowOrHideByMeshRender(false, isEnableBehaviourItem: true, isCancleChangeMat: true);
        owner.gameObject.GetComponent<Collider>().enabled = true;
        // The added yaw of 0 to 360 degrees goes on top of the current heading, so the slide
        // direction differs from cast to cast.
        var angle = UnityEngine.Random.Range(0f, 360f);
        owner.HKTransform.localEulerAngles = new Vector3(owner.HKTransform.localEulerAngles.x, owner.HKTransform.localEulerAngles.y + angle, owner.HKTransform.localEulerAngles.z);
        owner.AddDisableAction(HKSpriteStateDisableActionDefine.Banlock);
        // forward is read here, after the rotation above; reordering these steps would change the
        // direction of the slide.
        HKToolsUtil.MoveByTime(owner.gameObject, 0.6f, 16f, owner.HKTransform.forward, true, () =>
        {
            owner.ShowOrHideByMeshRender(true, isEnableBehaviourItem: true, isCancleChangeMat: true);
            owner.HKAnimator.SetTrigger("attack_04");
            var effectParams = new HKEffectDataBase()
            {
                path = "FX/CH/CH_M058/FX_CH_M058_Skill_Youzou_End",
                effectBindPosType = EffectBindPosType.Rig_Point_Bottom,
                IsRelativelyCoordinate = false
            };
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectParams, owner.gameObject);
            owner.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);
        });
    }

    public override void SpellEnd() {
        base.SpellEnd();
    }
}
