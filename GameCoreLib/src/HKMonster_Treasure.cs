/*
 * A treasure object built on the door monster. It initializes as friendly with a highlight shader
 * and ignores injury handling and Dead. It reacts only through PlayDrop, which plays the dead
 * clip, disables its box collider, runs the owner item's death effects and the death audio, and
 * restores the default shader.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;


public class HKMonster_Treasure : HKMonster_Door
{
    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        data = _spriteData;
        localId = _localId;
        if (null == animator)
        {
            animator = GetComponent<Animator>();
        }

        if (null == actionPlayAction)
        {
            actionPlayAction = new HKPlayAction(animator);
        }

        power = HKSpriteDefine.HKSpritePower.Friendly;


        // The highlight set here is undone by ResumeDefaultShader in PlayDrop.
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ChangeGameobjectShader(gameObject, 
            HKShaderDefine.HKShaderType.Hightlight
            , -1f, null);
    }

    /// <summary>
    /// This and the two overrides below are empty, so hits neither damage nor animate the treasure.
    /// </summary>
    public override void SpriteInjured(HKAttackParams _attackParams)
    {
    }

    public override void InjuredAction(HKAttackParams _attackParams)
    {
    }

    public override void InjuredEffect(HKAttackParams _attackParasm)
    {
    }

    public void PlayDrop()
    {
        animator.Play("dead");
        var box_collider = gameObject.GetComponent<BoxCollider>();
        // The step is skipped when the object has no BoxCollider.
        if (box_collider != null)
            box_collider.enabled = false;

        var locali = GetOwnerLocalItem();
        // If either the item or its deadEffects is null, the effects are skipped, but the audio
        // and shader reset still run.
        if (locali != null && locali.deadEffects != null)
        {
            foreach (var itef in locali.deadEffects)
            {
                DeadEffect(itef);
            }
        }

        DeadAudio();
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ResumeDefaultShader(this.gameObject);
    }

    /// <summary>
    /// Empty, so the normal death path does nothing for a treasure.
    /// </summary>
    public override void Dead()
    {
    }
}
