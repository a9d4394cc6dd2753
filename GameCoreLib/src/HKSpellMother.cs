/*
 * At the skill's key frame, spawns child monsters around a mother monster owner. The child item's
 * GetChildInfo dictionary supplies one entry per model id. Each entry whose model id is not
 * already at its child limit gets one new monster at the owner's position. That monster is linked
 * to the mother, registered through AddChild, and given its own running AI.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 母亲生怪技能逻辑
/// </summary>
public class HKSpellMother : HKSpellAttackBaseLogic
{
    /// <summary>
    /// Taken from the skill owner in KeyFrameNode when it is not already set; every
    /// step below is skipped while it is null.
    /// </summary>
    private HKSpriteMonsterL monsterMother;
    private List<AttackParamsMother> attackMotherParams;

    public override void KeyFrameNode()
    {
        base.KeyFrameNode();

        if (null == monsterMother)
            monsterMother = parent.Owner as HKSpriteMonsterL;
            
        if (null != monsterMother && null != monsterMother.childFixItem)
        {
            var childInfos = monsterMother.childFixItem.ExecuteMethod("GetChildInfo");
            // Any return other than a Dictionary<int, HKChildInfo>, including null, skips spawning
            // entirely.
            if (null != childInfos && childInfos is Dictionary<int, HKChildInfo>)
            {
                var infos = (Dictionary<int, HKChildInfo>)childInfos;
                foreach (var kv in infos)
                {
                    if (null == kv.Value)
                        continue;

                    // The dictionary key is passed as the model id; the boxed VBox result is read
                    // as a bool.
                    var isMax = monsterMother.childFixItem.ExecuteMethodWithParams("IsMaxChildrenByModelId", new Type[] { typeof(int) },
                        new object[] { kv.Key });
                    var isMaxChildren = ((CLRSharp.VBox)isMax).ToBool();
                    if (isMaxChildren)
                        continue;

                    // A null result means nothing was spawned, so no linking or AI setup happens.
                    var m = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMonsterEnterMap(kv.Value.id,
                        parent.Owner.HKTransform.position, Vector3.zero, -1, true);

                    //添加子怪
                    if (null != m)
                    {
                        m.monsterParent = monsterMother;
                        monsterMother.childFixItem.ExecuteMethodWithParams("AddChild", new Type[] { typeof(HKSpriteMonsterL) }, new object[] { m });
                        //给怪设置Ai
                        m.Behavior = new HKAi_Behavior(m);
                        m.Behavior.Enter();
                    }
                }
            }
        }
    }
}
