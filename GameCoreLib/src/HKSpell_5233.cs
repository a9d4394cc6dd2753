/*
 * Anchors an object at the caster's position when the spell starts, plays an effect on it at the
 * attack key frame, then hits nearby enemies of the owner six times from that anchor. SpellStart
 * must run before AttackKeyFrame, because the effect and every search use the anchor. SpellEnd
 * despawns the effect and destroys the anchor two seconds later.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKSpell_5233 : HKSpellDataL
{
	private GameObject effectParent;

	private float delayTime = 0.5f;

	private GameObject effectGo;

	public HKSpell_5233(table_skill _data, HKSpriteL _owner)
		: base(_data, _owner)
	{
	}

	public HKSpell_5233(table_skill _data, HKSpriteL _owner, string scriptName)
		: base(_data, _owner, scriptName)
	{
	}

	public override void AttackKeyFrame()
	{
		HKEffectDataBase hKEffectDataBase = new HKEffectDataBase();
		hKEffectDataBase.path = "FX/CH/CH_M046/FX_CH_M046_Skill_Kongbao_End";
		hKEffectDataBase.IsRelativelyCoordinate = true;
		hKEffectDataBase.relativelybindLocalAngle = true;
		HKEffectDataBase data = hKEffectDataBase;
		effectGo = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(data, effectParent);
		for (int i = 0; i < 6; i++)
		{
			// Pulse i fires 1 + 0.12·i seconds after the key frame: 1.00, 1.12, and so on up to
			// 1.60.
			HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1f + (float)i * 0.12f, delegate
			{
				List<HKSpriteL> list = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpritesByTransform(effectParent.transform, 4f, 180f, owner, HKSpriteDefine.HKSpritePower.Enemy);
				if (list != null && list.Count > 0)
				{
					foreach (HKSpriteL item in list)
					{
						if (!(null == item) && !(null == item.HKTransform) && !item.IsDead())
						{
							HKAttackParams hKAttackParams = PackageAttackParams(owner, item);
							// Knockback is zeroed, so these hits deal damage without pushing
							// targets.
							hKAttackParams.hitBackSpeed = 0f;
							hKAttackParams.hitBackDuration = 0f;
							CallInjuredFunction(hKAttackParams);
						}
					}
				}
			});
		}
	}

	public override void SpellStart()
	{
		base.SpellStart();
		effectParent = new GameObject("create by HKSpell_5233");
		effectParent.transform.position = owner.HKTransform.position;
	}

	public override void SpellEnd()
	{
		base.SpellEnd();
		if (null != effectGo)
		{
			HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(effectGo);
			effectGo = null;
		}
		if (null != effectParent)
		{
			// The copy keeps the delayed destroy on this anchor even if a later SpellStart
			// reassigns the field.
			GameObject parentToDestroy = effectParent;
			HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(2f, delegate
			{
				Object.Destroy(parentToDestroy);
			});
		}
	}
}
