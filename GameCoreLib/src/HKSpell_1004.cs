/*
 * A dash skill. On start it attaches a sprint effect to the owner, and at attack start it moves
 * the owner forward. On a hit it waits 0.1 s, applies the damage, stops the dash, destroys the
 * effect and has the hero cast skill 1001. The move handle and the effect object are kept in
 * fields so that the delayed hit callback can stop and destroy them.
 */
using UnityEngine;
using DG.Tweening;

public class HKSpell_1004 : HKPlayerSpell
{
    jaldatec.system.Activity moveActivity;
    GameObject effectGameObject = null;

    public HKSpell_1004(table_skill _data, HKSpriteL _owner) : base(_data, _owner){}

	public override void SpellStart()
	{
		base.SpellStart();
        //生成Fly次元斩的效果
        HKEffectDataBase effectParams = new HKEffectDataBase();
        effectParams.path = "FX/CH/CH_H001_Man_FX/FX_CH_H001_Man_Sprint";
        effectParams.effectBindPosType = EffectBindPosType.None;
        effectParams.bindOffset = new UnityEngine.Vector3(0, 0, -2);
        effectGameObject = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectParams, owner.gameObject);
    }

    public override void AttackStartEvent()
    {
        base.AttackStartEvent();
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().ModifyHeightDamping(15f);
        // The returned activity is stored so that a hit can cut the dash short.
        moveActivity = HKToolsUtil.MoveByTime(owner.gameObject, 0.2f, 40f, owner.HKTransform.forward, true);
    }

    public override void SpriteCollisionEvent(HKSpriteL _spriteL)
    {
        base.SpriteCollisionEvent(_spriteL);
    }

    public override void CallInjuredFunction(HKAttackParams _attackParams)
    {
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.1f, () =>
        {
            // Zeroed so the target gets no hit-back from this dash, only the screen shake set
            // below.
            _attackParams.hitBackDuration = 0f;
            _attackParams.shakeScreenParams = new Vector4(0.15f, 0.15f, 0.15f, 0.2f);
            base.CallInjuredFunction(_attackParams);
            if (moveActivity != null)
                moveActivity.Stop();
            if (null != effectGameObject)
                GameObject.Destroy(effectGameObject);
            // Chains into skill 1001 on the sprite manager's hero, passing 0.15.
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.PlaySpell(1001, 0.15f);
        });
    }
    public override HKSpriteL AutoFindTarget()
    {
        return null;
    }
}
