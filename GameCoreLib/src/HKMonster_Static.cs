/*
 * A static enemy that dies on its first hit. Init only sets the data, id, animator and action
 * player and marks the sprite as an enemy. SpriteInjured runs the whole death: a drop, a death
 * clip, moving the hierarchy to the dead layer, a random death effect and sound, and removal from
 * the sprite manager after a delay.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;



public class HKMonster_Static : HKSpriteMonsterL
{
    public string[] DeadFx;
    public string[] DeadAudio;
    /// <summary>
    /// Only a value of 2 allows a random choice between two death clips. Any other value always
    /// uses the first clip.
    /// </summary>
    public int deadAction = 1; //0~1 or cvs

    /// <summary>
    /// Assigns the fields directly without calling base.Init.
    /// </summary>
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

        power = HKSpriteDefine.HKSpritePower.Enemy;
    }

    /// <summary>
    /// Left empty, and the base method is not called, so the death visuals come only from
    /// SpriteInjured.
    /// </summary>
    public override void DeadEffect(HKEffectDataBase _effectDataBase)
    {
    }

    public override void SpriteInjured(HKAttackParams _attackParams)
    {
        // Every injury starts the death, whatever the attack parameters are.
        DropEvent(30);

        string actionName = "STATE_DEAD.dead";
        if (deadAction == 2)
        {
            // The integer Random.Range excludes its upper bound, so this returns 0 or 1, giving
            // dead_02 half the time.
            if (Random.Range(0, 2) == 1)
            {
                actionName = "STATE_DEAD.dead_02";
            }
        }

        if (false == string.IsNullOrEmpty(actionName))
        {
            if (null != ActionPlayAction)
            {
                ActionPlayAction.PlayActionByName(actionName);
            }
        }

        // GetComponentsInChildren includes the root's own transform, so the whole hierarchy moves
        // to the HKSpriteDead layer.
        Transform[] roots = this.gameObject.GetComponentsInChildren<Transform>();
        foreach (var item in roots)
        {
            if (null == item)
            {
                continue;
            }
            item.gameObject.layer = LayerMask.NameToLayer("HKSpriteDead");
        }


        //随机播放死亡特效
        if (DeadFx.Length > 0)
        {
            // The exclusive upper bound keeps the index in range. A length of 3 picks 0, 1 or 2.
            var RandomFx = UnityEngine.Random.Range(0, DeadFx.Length);
            var dataEf =new HKEffectDataBase() { path = DeadFx[RandomFx], IsRelativelyCoordinate = true, relativelybindLocalAngle = true };
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(dataEf, HKTransform.gameObject);
        }

        // play dead audio
        if (DeadAudio.Length > 0)
        {
            var RandomAudio = UnityEngine.Random.Range(0, DeadAudio.Length);
            var dataAu = new HKAudioDataBase { delay = 0f, name = DeadAudio[RandomAudio], vol = 0.6f };
            HKAudio.Play(dataAu);
        }

        // The sprite stays in the scene until the 2-unit delay passed to DelayExecute runs out.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(2, delegate
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RemoveSpriteById(localId, true);
        });
    }
}
