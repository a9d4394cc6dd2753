/*
 * Tracks the child monsters a mother monster has spawned, grouping live child sprites by their
 * data id and comparing those counts against per-model limits in childrenInfos. AddChild and
 * RemoveChild keep the grouped lists current, and IsMaxChildrenByModelId reads both dictionaries
 * with the same key, so a cap applies only once that key has an entry in childrenInfos.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;


public class HKMonster_Mother : HKSpriteMonsterL
{
    /// <summary>
    /// Per-model child limits. The key must match the id used in childrenSpriteDic, or the cap
    /// check never finds both entries.
    /// </summary>
    public Dictionary<int, ChildInfo> childrenInfos = new Dictionary<int, ChildInfo>();
    public Dictionary<int, List<HKSpriteL>> childrenSpriteDic =
        new Dictionary<int, List<HKSpriteL>>();

    public override void Birth()
    {
        base.Birth();
    }

    public override void BirthEnd()
    {
        base.BirthEnd();
        // Turned off after the base birth step has finished, so the mother runs no behavior once
        // born.
        Behavior.Enable = false;
    }

    public override void Dead()
    {
        base.Dead();
        SpriteDead();
    }

    public void AddChild(HKSpriteMonsterL _childSprite)
    {
        int id = _childSprite.Data.id;

        List<HKSpriteL> childSpriteInfo = null;
        // The list is created with the first child of an id, and later children of that id go into
        // the same list. For example, adding two children with id 5 leaves one list holding both.
        if (false == childrenSpriteDic.TryGetValue(id, out childSpriteInfo))
        {
            childSpriteInfo = new List<HKSpriteL>();
            childrenSpriteDic.Add(id, childSpriteInfo);
        }

        childSpriteInfo.Add(_childSprite);
    }

    public void RemoveChild(HKSpriteMonsterL _childSprite)
    {
        int id = _childSprite.Data.id;

        List<HKSpriteL> childSpriteInfo = null;
        // Removing an unknown child or id does nothing. A list that becomes empty stays in the
        // dictionary, so its count reads 0.
        if (true == childrenSpriteDic.TryGetValue(id, out childSpriteInfo))
        {
            if (true == childSpriteInfo.Contains(_childSprite))
            {
                childSpriteInfo.Remove(_childSprite);
            }
        }
    }

    public bool IsMaxChildrenByModelId(int _modelId)
    {
        ChildInfo childInfo = null;
        if (true == childrenInfos.TryGetValue(_modelId, out childInfo))
        {
            List<HKSpriteL> spriteList = null;
            // A model that has a limit but no recorded children counts as below the cap. With max
            // 3, a count of 3 returns true and a count of 2 returns false.
            if (false == childrenSpriteDic.TryGetValue(_modelId, out spriteList))
            {
                return false;
            }
            return spriteList.Count >= childInfo.max;
        }

        return false;
    }

    public void SpriteDead()
    {
    }
}
