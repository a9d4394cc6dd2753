/*
 * A monster whose life cycle is wrapped in effects from HKEffectManager. Birth spawns a birth
 * effect, and BirthEnd replaces it with an idle effect and slows the animator. Dead restores the
 * speed, despawns the idle and warning effects and spawns a death effect, which DeadActionEnd
 * later despawns. Update creates a warning effect sized to the first installed spell's attack
 * range. Every fifth frame it shows that effect only while an opposing hero is inside the range.
 * The effect fields carry state between these calls, so each despawn acts on whatever the matching
 * spawn step stored.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;




public class HKMonster_Taizi_Blue : HKSpriteMonsterL
{
    public GameObject birthEffect;
    public GameObject idleEffect;
    public GameObject deadEffect;
    GameObject warningEffect;
    HKSpellDataL warningSkill;

    public override void Birth()
    {
        base.Birth();
        // Cleared at birth so the next Update builds a fresh warning effect for this life.
        warningEffect = null;
        var data = new HKEffectDataBase
        {
            path = "FX/CH/CH_N033/FX_CH_N033_Birth",
            IsRelativelyCoordinate = false,
            effectBindPosType = EffectBindPosType.Rig_Point_Bottom
        };

        birthEffect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(data,
            HKTransform.gameObject);
    }

    public override void BirthEnd()
    {
        base.BirthEnd();
        if (birthEffect != null)
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(birthEffect);
        }

        var datalson = new HKEffectDataBase
        {
            path = "FX/CH/CH_N033/FX_CH_N033_Idle",
            IsRelativelyCoordinate = false,
            effectBindPosType = EffectBindPosType.Rig_Point_Bottom
        };


        idleEffect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(datalson,
            HKTransform.gameObject);
        // The animator runs at 0.2 speed while idle. Dead sets it back to 1 before the death logic
        // runs.
        HKAnimator.speed =0.2f;
    }

    public override void Dead()
    {
        HKAnimator.speed =1f;
        // Set before base.Dead, so the base death step already sees the new value.
        Data.local_sprite_resistance.ResistanceDown = 11;
        base.Dead();
        if (idleEffect != null)
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(idleEffect);
        }

        if (warningEffect != null)
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(warningEffect);
            // Clearing warningSkill stops the range check in Update. warningEffect keeps its
            // reference, so Update does not build another one.
            warningSkill = null;
        }

        var data = new HKEffectDataBase
        {
            path = "FX/CH/CH_N033/FX_CH_N033_Dead",
            IsRelativelyCoordinate = false,
            effectBindPosType = EffectBindPosType.Rig_Point_Bottom
        };
        this.deadEffect = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(data,
            HKTransform.gameObject);
    }

    public override void Update()
    {
        base.Update();
        // Built at most once per life, only while the field is null and the sprite is alive.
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
            // Takes whichever spell the dictionary enumerates first, then stops.
            foreach (var spell in InstalledWithIdSpells.Values)
            {
                warningSkill = spell;
                break;
            }

            // The attack distance is used as a radius, so X and Y get twice that value. A distance
            // of 4 gives a scale of 8 x 8 x 1.
            warningEffect.transform.localScale = new Vector3(warningSkill.Data.spell_attack_distance * 2,
                warningSkill.Data.spell_attack_distance * 2, 1);
        }

        // Runs only on frames whose count is divisible by 5, such as 100 and 105. It also requires
        // the hero's power to differ from this monster's.
        if (Time.frameCount % 5 == 0 && warningSkill != null &&
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.power != power)
        {
            var dist = Vector3.Distance(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position,
                HKTransform.position);
            
            // The comparison is strict, so a hero exactly at the attack distance leaves the
            // warning hidden.
            warningEffect.SetActive(dist < warningSkill.Data.spell_attack_distance);
        }
    }

    public override void DeadActionEnd()
    {
        base.DeadActionEnd();
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(deadEffect);
    }
}
