/*
 * Monster health condition: it registers a callback on the target monster's AI that reports true
 * when the health threshold is crossed or when the monster dies.
 */
using UnityEngine;
using System;

#region 条件说明
/// <summary>
/// 怪物生命检测
/// </summary>
#endregion
#region id
///Condition
///Name
///Condition
///List<str>
///EventIndex
///EventType
///List<string>
#endregion

public class Trigger_C_MonsterHealth : NewTriggerBase
{
    override public string GetName()
    {
        return "生命检测";
    }

    override public void Executed(GameObject target, Action<bool> callback)
    {
        HKSpriteMonsterL monster = target.GetComponent<HKSpriteMonsterL>();
        if (monster != null && monster.Behavior != null)
        {
            //Params[0]百分比
            if (float.Parse(Params[0]) > 0)
            {
                // A positive Params[0] is taken as a health percentage, and an event is registered
                // on the health perception node at that value.
                monster.Behavior.GetPerceptionNode(HKAiPerceptionNode.PerceptionType.生命值).AddEvent(float.Parse(Params[0]),
                    () =>
                    {
                        callback(true);
                    });
            }
            else
            {
                // A zero or negative threshold means the condition waits for death instead.
                monster.Behavior.DeadActions.Add(() =>
                {
                    callback(true);
                });
            }
        }
    }
}
