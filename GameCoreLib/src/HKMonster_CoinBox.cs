/*
 * A coin or special box built on the door monster, with its own Init that leaves out the door's
 * static batching. Init sets data, local id, animator and play helper, marks the box as an enemy,
 * blocks rotation and spawns an idle effect chosen by sprite id. The injury and death overrides
 * are empty, so hits and Dead do nothing. A collision instead calls the action stored by
 * SetEnterAction. PlayDrop then removes the idle effect, plays the dead animation, disables the
 * collider, runs the owner item's dead effects, plays the death sound and restores the default
 * shader.
 */
using XLua;
using UnityEngine;

[Hotfix]
public class HKMonster_CoinBox : HKMonster_Door
{
    System.Action _EnterAction;
    GameObject effectGo;


    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        data = _spriteData;
        localId = _localId;

        // The animator and play helper are created only when absent, so a repeated Init reuses
        // them.
        if (null == animator)
        {
            animator = GetComponent<Animator>();
        }
        if (actionPlayAction == null)
        {
            actionPlayAction = new HKPlayAction(animator);
        }

        power = HKSpriteDefine.HKSpritePower.Enemy;

        AddDisableAction(HKSpriteStateDisableActionDefine.disableRotate);

        BirthEffect();
    }

    public override void BirthEffect()
    {
        base.BirthEffect();
        // Id 1043 gets the coin-box idle effect and 1044 the special-box one. Any other id spawns
        // nothing and leaves effectGo as it was.
        if(data.id == 1043)
        {
            HKEffectDataBase showHkeffect1 = new HKEffectDataBase();
            showHkeffect1.path = "FX/EVN/COM/FX_Evn_Com_Item_Coinbox_Idle";
            showHkeffect1.effectBindPosType = EffectBindPosType.None;
            effectGo = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(showHkeffect1, gameObject);
        }
        else if (data.id == 1044)
        {
            HKEffectDataBase showHkeffect2 = new HKEffectDataBase();
            showHkeffect2.path = "FX/EVN/COM/FX_Evn_Com_Item_Spebox_Idle";
            showHkeffect2.effectBindPosType = EffectBindPosType.None;
            effectGo = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(showHkeffect2, gameObject);
        }
    }

    public override void SpriteInjured(HKAttackParams _attackParams)
    {
        
    }

    public override void InjuredAction(HKAttackParams _attackParams)
    {

    }

    public override void InjuredEffect(HKAttackParams _attackParasm)
    {
       
    }

    public void SetEnterAction(System.Action _action)
    {
        _EnterAction = _action;
    }

    public void PlayDrop()
    {
        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(effectGo);

        animator.Play("dead");
        // Disabling the box collider stops it from raising further collisions into
        // OnCollisionEnter.
        var col = gameObject.GetComponent<BoxCollider>();
        if (col != null)
        {
            col.enabled = false;
        }

        var dropItem = GetOwnerLocalItem();
        if (dropItem != null && dropItem.deadEffects != null)
        {
            foreach (var effect in dropItem.deadEffects)
            {
                DeadEffect(effect);
            }
        }

        DeadAudio();
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ResumeDefaultShader(gameObject);
    }

    public void OnCollisionEnter(Collision collision)
    {
        // Collisions before SetEnterAction has been called do nothing.
        if(_EnterAction != null)
        {
            _EnterAction();
        }
    }



    public override void Dead()
    {

    }

}
