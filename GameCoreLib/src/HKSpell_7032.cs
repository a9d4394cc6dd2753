/*
 * Adds nothing to the base spell except a debug log line when the spell starts.
 */
using UnityEngine;
using DG.Tweening;

public class HKSpell_7032 : HKSpellDataL
{
	public HKSpell_7032(table_skill _data, HKSpriteL _owner) : base(_data, _owner)
	{
	}
	public override void SpellStart()
	{
		base.SpellStart();
        HKDebug.Log("水晶技能", "g", "HKDEBUG");
    }
}
