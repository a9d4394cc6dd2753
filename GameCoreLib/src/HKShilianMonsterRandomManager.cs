/*
 * Queries over the wave table, where each row is one wave (monster_group) of one difficulty with
 * its wave experience and an optional stage bonus. Every method scans rawDatas linearly and
 * filters by difficulty id.
 */
using System.Collections.Generic;

/// <summary>
/// 试炼之地的怪物波次
/// </summary>
[DataManager("shilian_monster_random")]
public class HKShilianMonsterRandomManager : DataBaseManager<HKShilianMonsterRandomManager, table_shilian_monster_random>
{
    /// <summary>
    /// 某难度第_round波，没有返回null
    /// </summary>
    public table_shilian_monster_random GetShiLianMonsterById(int _shilianId, int _round)
    {
        for (int i = 0; i < rawDatas.Count; i++)
        {
            // Returns the first row matching both keys.
            if (rawDatas[i].shilian_model_id == _shilianId && rawDatas[i].monster_group == _round)
            {
                return rawDatas[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 某难度的总波数
    /// </summary>
    public int GetMaxBoForShilianId(int _shilianId)
    {
        // A difficulty with no rows gives 0.
        int max = 0;
        for (int i = 0; i < rawDatas.Count; i++)
        {
            if (rawDatas[i].shilian_model_id == _shilianId && rawDatas[i].monster_group > max)
            {
                max = rawDatas[i].monster_group;
            }
        }
        return max;
    }

    /// <summary>
    /// 从第_round波起最近的一个阶段(有额外经验的一波)，没有返回null
    /// </summary>
    public table_shilian_monster_random GetStageExpByGroup(int _shilianId, int _round)
    {
        table_shilian_monster_random next = null;
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var data = rawDatas[i];
            // Example: with stage bonuses at waves 5 and 10, round 6 gives wave 10 and round 5
            // gives wave 5, since the round itself counts.
            if (data.shilian_model_id == _shilianId && data.stage_exp > 0 && data.monster_group >= _round
                && (next == null || data.monster_group < next.monster_group))
            {
                next = data;
            }
        }
        return next;
    }

    /// <summary>
    /// 打完前_round波得到的经验:_type为1是全部，2是各波的经验，3是阶段的额外经验
    /// </summary>
    public int GetAllExp(int _shilianId, int _round, int _type)
    {
        int exp = 0;
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var data = rawDatas[i];
            // Waves up to and including _round are summed, whatever the row order.
            if (data.shilian_model_id != _shilianId || data.monster_group > _round)
            {
                continue;
            }
            // Example: three waves of 100 with a 50 stage bonus on wave 3 and _round 3 give 350
            // for type 1, 300 for type 2, 50 for type 3 and 0 for any other type.
            if (_type == 1 || _type == 2)
            {
                exp += data.group_exp;
            }
            if (_type == 1 || _type == 3)
            {
                exp += data.stage_exp;
            }
        }
        return exp;
    }
}
