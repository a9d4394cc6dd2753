/*
 * Counts the monsters in the target group that are still alive and reports whether that count has
 * fallen to the threshold in Params[0]. When the target has no HKMonsterQunPlay, the callback is
 * never called.
 */
using UnityEngine;
using System;

#region 说明
/// <summary>
/// 检测群中怪物数量
/// </summary>
#endregion

public class Trigger_C_MonsterNum : NewTriggerBase
{
    private string Name = "检测群中怪物数量";

    public override string GetName()
    {
        return Name;
    }

    public override void Executed(GameObject target, Action<bool> callback)
    {
        HKMonsterQunPlay monsterQun =target.GetComponent<HKMonsterQunPlay>();
        if (monsterQun!=null)
        {
            int num = 0;
            foreach (var t in monsterQun.Monsters)
            {
                if (t != null)
                {
                    if (t.Data.HP>0)
                    {
                        num++;
                    }
                }
            }
            // Example: with Params[0] "2", three living monsters give false and two give true.
            if (num <= int.Parse(Params[0]))
            {
                callback(true);
                return;
            }
            callback(false);
        }
    }
}
