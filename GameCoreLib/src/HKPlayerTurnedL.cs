/*
 * Models a transformed player form on top of HKPlayerL. In multi-player PvE it marks itself
 * Friendly. It ignores injury reactions and stuns and accepts no buffs, since AddBuff returns
 * null. On death it reverts to human form and kills the linked human player; only when no human
 * player is linked does it fall back to the base death.
 */
using System.Collections.Generic;using XLua;
using UnityEngine;

public class HKPlayerTurnedL : HKPlayerL {

	public HKPlayerTurnedL ()
	{
	}


	public override void Init(HKSpriteData _spriteData,string _localId)
	{

		base.Init (_spriteData,_localId);
		if(CommonTools.IsInMultiPVE())
		{
			power = HKSpriteDefine.HKSpritePower.Friendly;
		}
	}
	public override void InjuredAction(HKAttackParams _attackParams)
	{
	}
	public override void Stun()
	{
	}
	public override void StunEnd()
	{
	}
	public override void ResumeHuman()
	{
		base.ResumeHuman ();
	}
	public override void Dead()
	{
		//死亡时返回人形态
		if(humanPlayerL != null){
		ResumeHuman ();
		HumanDead ();
		return;
		}else{
		base.Dead ();
		}
	}
	public void HumanDead()
	{
		if(humanPlayerL != null){
			humanPlayerL.Dead ();
		}
	}
	public override HKBuffL AddBuff(int _buffId,int _buffLevel,long hurtNum=0,HKSpriteL _caster = null,HKSpriteBuff.AddBuffEvent _buffEvent = null)
	{

		return null;
	}


}
