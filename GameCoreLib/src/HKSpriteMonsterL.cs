/*
 * Monster sprite logic. Init puts the sprite on the enemy side and empties its spell list, and
 * each frame it runs its behaviour only while the global monster AI switch is on. A spell request
 * from the server first turns the monster, either toward a target or to a given Y angle, and then
 * casts. Birth plays the birth effect before the base birth logic. When the death action ends, a
 * coroutine waits deadRemoveDelay seconds and then asks the sprite manager to remove the sprite by
 * the local id it had at death.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 怪物精灵：敌方阵营，出生时播放出生特效，死亡后从精灵管理器中移除
/// </summary>
public class HKSpriteMonsterL : HKSpriteL, HKISpellByNet
{
    /// <summary>
    /// 死亡后多久移除
    /// </summary>
    public float deadRemoveDelay = 2f;
    /// <summary>
    /// 不在冷却中、可以释放的技能id
    /// </summary>
    public List<int> freeSpells = new List<int>();
    /// <summary>
    /// 是否世界（公会）首领
    /// </summary>
    public bool isWorldMonster;
    /// <summary>
    /// 管子怪的热更脚本（母怪用它登记与查询生出的子怪：GetChildInfo、AddChild），没有时为null
    /// </summary>
    public HKHotFixItem childFixItem;
    /// <summary>
    /// 生出本怪物的母怪，不是子怪时为null
    /// </summary>
    public HKSpriteMonsterL monsterParent;

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
        power = HKSpriteDefine.HKSpritePower.Enemy;
        // The list is emptied on every Init, so no spell ids from earlier data remain once the
        // sprite is set up.
        freeSpells.Clear();
    }

    public override void Update()
    {
        base.Update();
        // Both conditions must hold: a monster without a Behavior never processes, and when
        // MonsterAi is false every monster stands idle, even one that has a Behavior.
        if (null != Behavior && HKAi_Behavior.MonsterAi)
        {
            Behavior.Process();
        }
    }

    /// <summary>
    /// 服务器要求释放技能：有目标时转向目标（忽略Y轴），否则转到_angleY的朝向，然后释放技能
    /// </summary>
    public virtual void NetMessage_PlaySpell(int _spellId, HKSpriteL _target, float _angleY)
    {
        if (null != _target)
        {
            // The look-at ignores Y, so the monster only turns around the vertical axis and never
            // tilts toward a target standing higher or lower.
            HKToolsUtil.HKLookAtIgnoreY(HKTransform, _target.HKTransform);
        }
        else
        {
            // Only the Y angle is replaced. The X and Z Euler angles are kept, so any existing
            // tilt stays.
            HKTransform.localEulerAngles = new Vector3(HKTransform.localEulerAngles.x, _angleY, HKTransform.localEulerAngles.z);
        }
        PlaySpell(_spellId);
    }

    public override void Birth()
    {
        BirthEffect();
        base.Birth();
    }

    /// <summary>
    /// 死亡动作结束后，延迟deadRemoveDelay秒从管理器中移除并销毁
    /// </summary>
    public override void DeadActionEnd()
    {
        base.DeadActionEnd();
        // The id is copied into a local before the coroutine starts, so the removal after the
        // delay uses the id the sprite had when it died, even if localId changes in between.
        string id = localId;
        StartCoroutine(RemoveAfter(id));
    }

    private System.Collections.IEnumerator RemoveAfter(string _localId)
    {
        yield return new WaitForSeconds(deadRemoveDelay);
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RemoveSpriteById(_localId, true);
    }
}
