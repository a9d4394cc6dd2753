/*
 * A monster that shows a birth effect, then swaps it for an idle effect with a 0.2 animator speed.
 * On death it restores the speed, despawns the idle effect and spawns a death effect. Update
 * lazily builds a warning effect scaled to the first installed spell's range and toggles it every
 * fifth frame by the distance to an opposing hero. The warning effect and skill outlive Dead and
 * are released together with the death effect in DeadActionEnd.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;


public class HKMonster_Taizi_Red : HKSpriteMonsterL
{
    public GameObject birthEffect;
    public GameObject idleEffect;
    public GameObject deadEffect;
    GameObject warningEffect;
    HKSpellDataL warningSkill;
    public override void Birth()
    {
        base.Birth();
        var data=new HKEffectDataBase {path = "FX/CH/CH_N034/FX_CH_N034_Birth",IsRelativelyCoordinate = false,effectBindPosType = EffectBindPosType.Rig_Point_Bottom};
        // Stored so BirthEnd can despawn it. If the stored value is null, BirthEnd skips the
        // despawn.
        birthEffect= HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(data, this.HKTransform.gameObject);

    }

    public override void BirthEnd()
    {
        base.BirthEnd();
        if (birthEffect != null)
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(birthEffect);
        }
        var datalson= new HKEffectDataBase { path = "FX/CH/CH_N034/FX_CH_N034_Idle" ,IsRelativelyCoordinate = false,effectBindPosType = EffectBindPosType.Rig_Point_Bottom};


        idleEffect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(datalson,
            this.HKTransform.gameObject);
        // Slowed while idle. Dead resets the speed to 1 before the death animation.
        HKAnimator.speed =0.2f;
    }
    public override void Dead()
    {
        HKAnimator.speed =1f;
        // Assigned before base.Dead runs, so the base death logic uses the new value.
        Data.local_sprite_resistance.ResistanceDown = 11;
        base.Dead();
        if (idleEffect != null)
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(idleEffect);
        }

        var data = new HKEffectDataBase { path = "FX/CH/CH_N034/FX_CH_N034_Dead",IsRelativelyCoordinate = false,effectBindPosType = EffectBindPosType.Rig_Point_Bottom };
        this.deadEffect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(data, this.HKTransform.gameObject);
    }

    public override void Update()
    {
        base.Update();
        // Built only when no warning exists and the sprite is alive, so this happens once per
        // life.
        if (warningEffect == null && !IsSpriteDead)
        {
            var data = new HKEffectDataBase
            {
                path = "FX/EVN/COM/FX_Evn_Com_Jingbao",
                IsRelativelyCoordinate = false,
                effectBindPosType = EffectBindPosType.Rig_Point_Bottom
            };
            warningEffect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(data,
                HKTransform.gameObject);
            warningEffect.SetActive(false);
            // Keeps the first spell the dictionary enumerates.
            foreach (var spell in InstalledWithIdSpells.Values)
            {
                warningSkill = spell;
                break;
            }

            // Twice the attack distance makes the effect's width match the range diameter. A
            // distance of 3 gives 6 x 6 x 1.
            warningEffect.transform.localScale = new Vector3(warningSkill.Data.spell_attack_distance * 2,
                warningSkill.Data.spell_attack_distance * 2, 1);
        }

        // warningSkill stays set through Dead, so this check keeps toggling the warning until
        // DeadActionEnd clears it.
        if (Time.frameCount % 5 == 0 && warningSkill != null &&
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.power != power)
        {
            var dist = Vector3.Distance(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position,
                HKTransform.position);
            
            // Shown only while the hero is strictly closer than the spell's attack distance.
            warningEffect.SetActive(dist < warningSkill.Data.spell_attack_distance);
        }
    }
    
    public override void DeadActionEnd()
    {
        base.DeadActionEnd();
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(deadEffect);
        // Releases the warning and clears warningSkill here, after the death action, which stops
        // the range check in Update.
        if (warningEffect != null)
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(warningEffect);
            warningSkill = null;
        }
    }
}
