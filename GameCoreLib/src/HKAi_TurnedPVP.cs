/*
 * Drives a PVP-style AI group node for a sprite. Enter sorts the owner's installed spells once: it
 * derives a minimum attack distance from the normal attacks and collects active-type spells as
 * resistance skills, which a perception callback casts at random. Process then runs each tick. It
 * finds or drops a target, waits while sub nodes are running, and may step away from a target that
 * carries buff 1999. Otherwise it casts an in-range ready skill, closes the distance, or uses a
 * normal attack. The minAttackDistance, ResistanceSkills, targetSpriteL and toTargetDostamce
 * values are kept on ownerL.Behavior, outside this node.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 组合：英雄与技能PVP模式
/// </summary>
public class HKAi_TurnedPVP : HKAiGroupNode
{
    public HKAi_TurnedPVP(HKSpriteL _spriteMonsterL) : base(_spriteMonsterL)
    {

    }

    public override string GetName()
    {
        return "组合：英雄pvp";
    }

    public override void Enter()
    {
        // 遍历怪物身上配置的所有技能，得出可释放的最小技能距离作为其攻击距离，并更新技能类型
        // 分成主动技攻击技能，被动抗性技能等进行分类
        foreach (var _spell in ownerL.InstalledWithIdSpells.Values)
        {
            // A negative combo_index marks the spell as a normal attack, and Process later relies
            // on IsNormalAttack to put it into its normal attack list.
            if (_spell.Data.combo_index < 0)
            {
                _spell.Data.IsNormalAttack = true;
            }
            if (_spell.Data.SpellTypeList.Contains((int)SpellTypeEnum.主动技) || _spell.Data.SpellTypeList.Contains((int)SpellTypeEnum.主动技_持续性))
            {
                ownerL.Behavior.ResistanceSkills.Add(_spell);
                // Active skills are collected as resistance skills and not counted toward the
                // minimum attack distance; the loop goes on with the remaining spells.
                continue;
            }
            // Only spells typed as 普通攻击 reach the distance check, so minAttackDistance becomes the
            // shortest range among them; for example, ranges 3 and 6 give 3.
            if (!_spell.Data.SpellTypeList.Contains((int)SpellTypeEnum.普通攻击))
            {
                continue;
            }
            if (_spell.Data.spell_attack_distance < ownerL.Behavior.minAttackDistance)
            {
                ownerL.Behavior.minAttackDistance = _spell.Data.spell_attack_distance;
            }
        }
        // The distance never stays below 2, so a shortest normal attack range of 1.5 becomes 2.
        if (ownerL.Behavior.minAttackDistance < 2f)
        {
            ownerL.Behavior.minAttackDistance = 2f;
        }
        //为使用技能相关的事件绑定监听回调
        if (ownerL.Behavior.ResistanceSkills.Count == 0)
        {
            // Without resistance skills the method returns here, so the perception callback, the
            // spell_link_odds assignment and base.Enter are all skipped.
            return;
        }
        //被攻击次数
        ownerL.Behavior.GetPerceptionNode(HKAiPerceptionNode.PerceptionType.被攻击次数).AddEvent(5, delegate ()
        {
            //随机抽取一个抗性技能释放
            int index = UnityEngine.Random.Range(0, ownerL.Behavior.ResistanceSkills.Count);
            // Range with int bounds excludes its upper bound, so index always lies within the
            // list.
            HKSpellDataL goodSpell = ownerL.Behavior.ResistanceSkills[index];
            if(goodSpell != null)
            {
                ownerL.Behavior.CastSpell(goodSpell, null);
            }
        });
        ownerL.Data.spell_link_odds = 1;
        base.Enter();

    }

    public override HKAiNode.NodeState Process()
    {
        //优先组合的打节点
        //如果没有目标角色。每帧找寻一次
        if(ownerL.Behavior.targetSpriteL == null)
        {
            //确定周边180度内有无敌方角色
            HKSpriteL _hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByTransformWithOne(ownerL.transform, 200, 180, ownerL, HKSpriteDefine.HKSpritePower.Enemy);
            if (_hero != null)
            {
                //如果有，标定为目标角色
                ownerL.Behavior.targetSpriteL = _hero;
            }
            // The search result is only stored here, and the target is acted on from the next
            // Process call.
            return NodeState.Active;
        }

        CharacterController _contorller = ownerL.Behavior.targetSpriteL.GetComponent<CharacterController>();
        // A target whose CharacterController is missing or disabled is dropped, so the next call
        // searches again.
        if (_contorller == null || _contorller.enabled == false)
        {
            ownerL.Behavior.targetSpriteL = null;
            return NodeState.Active;
        }
        // A dead target is kept as the target while the owner idles, so no new search starts until
        // it is cleared elsewhere.
        if (ownerL.Behavior.targetSpriteL.Data.HP <= 0 || ownerL.Behavior.targetSpriteL.IsDead())
        {
            if (!ownerL.IsIdle())
            {
                ownerL.Idle();
            }
            return NodeState.Active;
        }
        //如果自己处于不能执行任何动作的状态
        if (!ownerL.IsRunOrIdle())
        {
            return NodeState.Active;
        }
        //只执行节点未运行返回的节点
        NodeState _state = base.Process();
        // An Active state from the base group means a sub node, such as a queued move, is still
        // running, so this tick makes no new decision.
        if (_state == NodeState.Active)
        {
            return NodeState.Active;
        }
        //确定怪物释放技能的行为
        //技能目标距离。转向目标
        ownerL.Behavior.toTargetDostamce = Vector3.Distance(ownerL.HKTransform.position, ownerL.Behavior.targetSpriteL.HKTransform.position);
        // When the target carries buff 1999 and is closer than 5 units, the owner has a one-in-two
        // chance per tick to queue a move to a point from GetPosInRange, and it returns without
        // attacking. At 5 units or more it falls through to spell selection and keeps its sub
        // nodes.
        if (ownerL.Behavior.targetSpriteL.SpriteBuff.getHKBuffL(1999) != null)
        {
            if (ownerL.Behavior.toTargetDostamce < 5)
            {
                float random = UnityEngine.Random.Range(0f, 1f);
                if(random < 0.5)
                {
                    List<Vector3> _posList = HKFindTools.GetPosInRange(ownerL.HKTransform.position, 15f, 5f, 1);
                    if (_posList.Count > 0)
                    {
                        AddSubNode(new HKAi_MoveToPos(ownerL, _posList[0]));
                    }
                }
                return NodeState.Active;
            }
        }
        else
        {
            // Without that buff, any queued move sub nodes are cleared before a skill is chosen.
            RemoveAllSubNodes();
        }
                
        HKSpellDataL _scDataL = null;
        HKSpellDataL goodSpell = null;
        List<HKSpellDataL> normalSkills = new List<HKSpellDataL>();
        //找出所有技能里小于距离的所有技能
        foreach (var _spell in ownerL.InstalledWithIdSpells.Values)
        {
            table_skill _skillData = _spell.Data;
            // Only spells whose type list holds 0 or 4 are considered, and normal attacks are
            // collected before the cooldown check, so they are listed even while cooling down.
            if(!_skillData.SpellTypeList.Contains(0) && !_skillData.SpellTypeList.Contains(4))
            {
                continue;
            }
            if (_spell.Data.IsNormalAttack)
            {
                normalSkills.Add(_spell);
                continue;
            }
            // 技能冷却中，跳过
            if (_spell.cdRts > 0 )
            {
                continue;
            }
            // _scDataL用于临时存储技能攻击距离最大的技能
            if (_scDataL != null)
            {
                if (_scDataL.Data.spell_attack_distance < _skillData.spell_attack_distance)
                {
                    _scDataL = _spell;
                }
            }
            else
            {
                _scDataL = _spell;
            }
            // 确保技能距离大于目标距离
            if (ownerL.Behavior.toTargetDostamce > _skillData.spell_attack_distance)
            {
                continue;
            }
            if (goodSpell == null)
            {
                goodSpell = _spell;
            } else if (goodSpell.Data.spell_attack_distance > _skillData.spell_attack_distance)
            {
                goodSpell = _spell;
            }
        }
        if(goodSpell != null)
        {
            ownerL.Behavior.CastSpell(goodSpell, null);
            // cdRts is set to 1 here and cleared by a timer after RunTimeCD, so the selection loop
            // skips this spell until then.
            goodSpell.cdRts = 1;
            vp_Timer.In(goodSpell.RunTimeCD, delegate () {
                goodSpell.cdRts = 0;
            });
        }
        else if(ownerL.Behavior.toTargetDostamce > 4)
        {
            // With no ready skill in range and the target farther than 4 units, the owner turns
            // toward it and starts running if it is idle.
            ownerL.Behavior.Rotate(ownerL.Behavior.targetSpriteL.HKTransform, 0.1f);
            if (ownerL.IsIdle())
            {
                ownerL.Run();
            }
        }else if(normalSkills.Count > 0){
            // Only the first entry acts. It is linked to the second through NextSpellDic with
            // value 0 when not yet linked, then cast; for example, [A, B] adds B's id to A's
            // dictionary.
            for(int i = 0; i < normalSkills.Count; i++)
            {
                if (i == 0)
                {
                    if (i < normalSkills.Count -1 && !normalSkills[i].Data.NextSpellDic.ContainsKey(normalSkills[i+1].Data.id))
                    {
                        normalSkills[i].Data.NextSpellDic.Add(normalSkills[i+1].Data.id, 0);
                    }
                    ownerL.Behavior.CastSpell(normalSkills[0], null);
                }
            }
        }
        return NodeState.Active;
    }
}
