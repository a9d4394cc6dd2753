/*
 * Monster M051 delays death. Dead blocks lock-on and sets a flag. Once the monster is running or
 * idle, Update casts spell 5118; its final stage sets resistance down to 11 and then runs the base
 * death.
 */
using UnityEngine;
using XLua;
[Hotfix]
public class HKMonster_M051 : HKSpriteMonsterL
{
	HKSpellDataL Spell_5118;
	bool waittingDead;
	public override void Dead()
	{
		AddDisableAction(HKSpriteStateDisableActionDefine.Banlock);
		waittingDead = true;
	}
    

	public override void Update()
	{
		base.Update();
		
		if (waittingDead && IsRunOrIdle())
		{
			SpellByIdWithFunction(5118, new HKSpellActionStage(null, (int i)=>
			{
				
			}, (int i)=>
			{
				Data.local_sprite_resistance.ResistanceDown = 11;
				base.Dead();
			}));

		}
		
	}


	
}
