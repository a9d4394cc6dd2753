/*
 * Models a transformed hero form with two stages, Lv1 and Lv2, layered on HKHeroL. It drops injury
 * reactions, stuns, hit effects and buffs, since AddBuff returns null. Incoming damage first goes
 * through InjuredDam, which scales it down in the Fire state and floors it at 1. In Lv2,
 * SpriteInjured ignores hits entirely. Dead always reverts to human form and kills the linked
 * human player; outside the two listed scenes it also zeroes HP, enters Lv2 and switches the UI
 * window back to human.
 */
using System.Collections.Generic;using XLua;
using UnityEngine;

public class HKHeroTurnedL : HKHeroL {
	List<ParticleSystem>tuoweiEffectList = new List<ParticleSystem> ();
	public MyState currentState;
	public enum MyState
	{
		Lv1,
		Lv2,
	}

	/// <summary>
	/// Created up front, so the null check in OnDestroy passes and Cancel is always called on this
	/// handle.
	/// </summary>
	vp_Timer.Handle addHPTimerHandle = new vp_Timer.Handle ();

	public HKHeroTurnedL ()
	{
	}


	public override void Init(HKSpriteData _spriteData,string _localId)
	{
		base.Init (_spriteData,_localId);
		// Every Init restarts the form at Lv1, after the base class has set up its own state.
		currentState = MyState.Lv1;

		// The camera anchor is found by the child name "CameraAnchor" under this sprite's
		// transform.
		Transform camTransform = HKFindTools.GetControlInChildren(this.HKTransform,"CameraAnchor");
		cameraAnchor = camTransform;
		tuoweiEffectList.Clear ();
		DefaultAttackDistance = 5;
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
	public override void Dead()
	{
		string sceneName = HKToolsUtil.GetCurrentSceneNameByRuntime ();
		// In these two scenes death skips the HP reset, the Lv2 switch and the UI call, and goes
		// straight back to human form.
		if (sceneName == "HKScene_Dungeon"||sceneName=="HKScene_PveTianTi") {
			//副本或擂台死亡 直接变人
			ResumeHuman();
			if (null != humanPlayerL) {
			humanPlayerL.Dead ();
			}
		}else{
		// Steps run in this order: zero HP, enter Lv2 (which notifies the UI), revert to human,
		// update the UI, then kill the human player.
		data.HP=0;
			ToLv2 ();
		ResumeHuman();
		HKUIBianShenControlWindow.ToHuman();
			if (null != humanPlayerL) {
			humanPlayerL.Dead ();
			}
		}
	}
	public void ToLv1()
	{
		currentState = MyState.Lv1;
	
		HKDebug.LogOrange (data.m_name_i18n + "进入变身1段");
	}
	public void ToLv2()
	{
		HKDebug.Log (data.m_name_i18n + "进入变身2段");
		HKUIBianShenControlWindow.ToStateLv2 ();
		currentState = MyState.Lv2;
	
	}
	//---原来主角受伤
	public override void SpriteInjured(HKAttackParams _attackParams)
	{
		// Lv2 ignores every hit because the base injury handling is never reached.
		if (currentState == MyState.Lv2) {
			return;
		}
		base.SpriteInjured (_attackParams);
		
	}
	
	//变身受伤不播放受击特效
	public override  void InjuredEffect(HKAttackParams _attackParasm)
	{
	}

	public override void SpriteBuffInjured(HKBuffL _buff, int _dam)
	{
		base.SpriteBuffInjured (_buff,_dam);
	}
	public override  bool InjuredDam(HKAttackParams _attackParams)
	{

		// Worked example: damNum 100 with fireStateAddDef 0.3 gives (int)(100 * 0.7) = 70; the
		// cast truncates, so 1 becomes 0.
		if (playerState == HKSpriteDefine.HKPlayerState.Fire) {
			_attackParams.dam.damNum = (int)(_attackParams.dam.damNum * (1f - HKGameParam.fireStateAddDef));
		}
		// The floor applies in every state, so any hit that reaches here deals at least 1 damage,
		// including 0 or negative input.
		if (_attackParams.dam.damNum < 1) {
			_attackParams.dam.damNum = 1;
		}

		return base.InjuredDam(_attackParams);
	}

	public override void RushPlaySpell(int _spellId ,float _transition = 0)
	{
		base.RushPlaySpell(_spellId,_transition);

	}
	public override void  Idle()
	{
		base.Idle ();
	}
	public override void Run()
	{
		base.Run ();
	}
	public override HKBuffL AddBuff(int _buffId,int _buffLevel,long hurtNum=0,HKSpriteL _caster = null,HKSpriteBuff.AddBuffEvent _buffEvent = null){
		// Returning null means no buff is ever applied to this form.
		return null;
	}
	public void EffectShowOrHide(bool _on){
	}

	public void OnDestroy()
	{
		if(addHPTimerHandle != null)
		{
			addHPTimerHandle.Cancel();
		}
	}
}
