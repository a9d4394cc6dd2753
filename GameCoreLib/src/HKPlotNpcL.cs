/*
 * Story NPC sprite. Each frame after the base update, it applies gravity when enabled, then
 * movement, then its behavior; Dead marks it dead, clears its spell and buffs, and plays the death
 * action.
 */
using UnityEngine;


/// <summary>
/// 剧情npc类
/// </summary>
public class HKPlotNpcL : HKSpriteL
{
	public override void Update()
	{
		base.Update();
		if (this.moveControl != null)
		{
			if (this.isGravity)
			{
				this.moveControl.UpdateGravity();
			}
			this.moveControl.MoveControllerUpdate();
		}
		if (this.Behavior != null)
		{
			this.Behavior.Process();
		}
	}


	public override void Dead()
	{
		IsSpriteDead = true;
		HKDebug.Log("id : " + localId + "_死亡");
		if (currentSpellDataL != null){
			CurrentSpellDataL = null;
		}
		if (spriteBuff != null){
			spriteBuff.RemoveAllBuff();
		}
		if (ActionPlayAction != null){
			ActionPlayAction.DeadAction();
		}
		AddDisableAction(HKSpriteStateDisableActionDefine.Dead);
    }

}
