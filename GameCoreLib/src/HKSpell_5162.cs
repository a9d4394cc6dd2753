/*
 * At the attack key frame, this skill spawns monster 4029 at the caster's position with a random
 * yaw. It then gives the monster a new HKAi_Behavior and calls Enter on it.
 */
using System;
using UnityEngine;

public class HKSpell_5162 : HKSpellDataL
{

	public HKSpell_5162(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
	{
	}
    public override void SpellStart()
    {
        base.SpellStart();
    }
    public override void AttackKeyFrame()
    {
        base.AttackKeyFrame();
        // 梦境赤月兔出现
        var xxx = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMonsterEnterMap(4029, Owner.HKTransform.position, new Vector3(0, UnityEngine.Random.Range(0f, 360f), 0), -1, true);
        xxx.Behavior = new HKAi_Behavior(xxx);
        xxx.Behavior.Enter();
    }
    public override void SpellEnd()
    {
        base.SpellEnd();
    }
}
