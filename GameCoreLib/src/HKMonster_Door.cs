/*
 * A breakable scene object treated as an enemy sprite. Init fills data and animator like a
 * monster, makes the object static and batches its meshes, blocks rotation and plays the birth
 * effect. A hit plays sound, effect, a 0.15 s hit shader and screen shake; InjuredAction, empty
 * here, runs only when InjuredDam returns true. Dead puts a fresh instance of the scene-item
 * prefab in the object's place to play the dead animation and item effects. It hides the
 * original's meshes and particles, and after three seconds removes the sprite and destroys the
 * copy.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKMonster_Door : HKSpriteMonsterL
{
    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        data = _spriteData;
        localId = _localId;

        if (null == animator)
        {
            animator = GetComponent<Animator>();
        }
        if (actionPlayAction == null)
        {
            actionPlayAction = new HKPlayAction(animator);
        }

        power = HKSpriteDefine.HKSpritePower.Enemy;


        // Combine merges the meshes under this object into a static batch, so they cannot then be
        // moved one by one; Dead clears the static flag again.
        this.gameObject.isStatic = true;

        StaticBatchingUtility.Combine(this.gameObject);
        
        AddDisableAction(HKSpriteStateDisableActionDefine.disableRotate);

        BirthEffect();
    }


    public override void SpriteInjured(HKAttackParams _attackParams)
    {
        // The hit is skipped only when both INJURED and NOT_CUT_BLOOD are disabled; either one
        // alone still lets it through.
        if (IsDisableAction(HKSpriteDefine.HKDisableAction.INJURED) == true &&
            IsDisableAction(HKSpriteDefine.HKDisableAction.NOT_CUT_BLOOD) == true)
        {
            return;
        }
        InjuredSound(_attackParams);
        InjuredEffect(_attackParams);
        HKSingletonMonoBehaviour<HKShaderManager>.GetInstance().ChangeGameobjectShader(HKTransform.gameObject, HKShaderDefine.HKShaderType.Hit, 0.15f, null);
        InjuredShakScreen(_attackParams);
        if (InjuredDam(_attackParams)==true)
        {
            InjuredAction(_attackParams);
        }
      
    }

    public override void BirthEffect()
    {
        base.BirthEffect();
    }

    public override void InjuredAction(HKAttackParams _attackParams)
    {

    }

    public override void InjuredEffect(HKAttackParams _attackParasm)
    {
       
    }

    public override void Dead()
    {
        // Stops a second call from repeating the drop event, effects and removal timer.
        if (IsSpriteDead == true)
        {
            return;
        }

        this.gameObject.layer = LayerMask.NameToLayer("HKSpriteDead");

        var col = gameObject.GetComponent<BoxCollider>();
        if (col != null)
        {
            col.enabled = false;
        }

        IsSpriteDead = true;
        DeadAudio();

        if (null != Behavior)
        {
            Behavior.Enable = false;

            // Each registered death callback runs once, after the behaviour has been switched off.
            foreach (System.Action _action in Behavior.DeadActions)
            {
                _action();
            }
        }  
       
        
        DropEvent(HKDropItemEventActionDefine.SPRITE_DIE, 0);
        // The local id is taken out of the manager's breakable-item table, if present, so the item
        // is no longer listed there.
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().breakitems.ContainsKey(localId))
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().breakitems.Remove(localId);
        }

        // The prefab path comes from the avatar id, so each door needs a matching
        // HKSprite/HKSceneItem prefab; if none loads, the Instantiate below throws.
        var deadPrefab = Resources.Load<HKSpriteL>("HKSprite/HKSceneItem/" + data.avatarid);

        // The copy takes the original's position, rotation and scale and plays the dead animation,
        // while the original is hidden below.
        GameObject deadRoot = GameObject.Instantiate(deadPrefab.gameObject);
        deadRoot.transform.position = this.transform.position;
        deadRoot.transform.rotation = this.transform.rotation;
        deadRoot.transform.localScale = this.transform.localScale;

        deadRoot.gameObject.isStatic = false;
        this.gameObject.isStatic = false;
        // Hides the original's meshes and turns off its particle objects, leaving only the copy
        // visible.
        ShowOrHideMeshRender(false);

        var col2 = deadRoot.GetComponent<BoxCollider>();
        if (col2 != null)
        {
            col2.enabled = false;
        }

        var deadAnim = deadRoot.GetComponent<Animator>();
        if(deadAnim != null)
        {
            deadAnim.Play("dead");
        }

        var dropItem = GetOwnerLocalItem();
        if (dropItem != null && dropItem.deadEffects != null)
        {
            foreach (var effect in dropItem.deadEffects)
            {
                HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effect, deadRoot);
            }
        }
        
        // The sprite is removed and the copy destroyed three seconds later, leaving time for the
        // dead animation and effects to play.
        vp_Timer.In(3.0f, () =>
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RemoveSpriteById(localId, true); ;
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RemoveSpriteL(this, true);

            UnityEngine.Object.Destroy(deadRoot);
        });
    }

    public void ShowOrHideMeshRender(bool _show)
    {
        var meshRenders = GetComponentsInChildren<MeshRenderer>();
        if(meshRenders.Length > 0)
        {
            foreach(var item in meshRenders)
            {
                if (null != item)
                {
                    item.enabled = _show;
                }
            }
        }

        // Particle objects are deactivated whatever _show is, so passing true does not bring them
        // back.
        var particles = GetComponentsInChildren<ParticleSystem>();

        foreach(var particle in particles)
        {
            particle.gameObject.SetActive(false);
        }
    }

    public override void DeadEffect(HKEffectDataBase _effectDataBase)
    {
        base.DeadEffect(_effectDataBase);
    }

}
