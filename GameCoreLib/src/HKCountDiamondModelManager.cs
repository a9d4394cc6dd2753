/*
 * Loads the count_diamond table into a dictionary keyed by row id, then answers diamond-cost
 * questions for each purchase category chosen by HKBuySpConfirmUI.styleTypeDefine. LoadTableData
 * must run first, because every query reads countDiamondModes, which only it fills. GetDaimondById
 * sums one category's column over a range of ids, and GetDiamondById reads one row's value. The
 * counting methods walk the rows in the dictionary's enumeration order. They stop at a -1 entry,
 * or at the first non-zero entry for the free-count methods. Category types without a case return
 * -1 from both getters.
 */
using System.Collections.Generic;
using System.Linq;

// ReSharper disable once CheckNamespace
[DataManager("count_diamond")]
public class HKCountDiamondModelManager : DataBaseManager<HKCountDiamondModelManager, table_count_diamond>
{
    /// <summary>
    /// Each row is stored under its id. Dictionary.Add throws ArgumentException on a repeated id,
    /// so a duplicate id in the table, or a second LoadTableData call on the same instance, throws.
    /// </summary>
    private readonly Dictionary<int, table_count_diamond> countDiamondModes = new Dictionary<int, table_count_diamond>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        // The base call fills rawDatas, so it has to come before the loop that copies those rows
        // into the dictionary.
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_count_diamond cf = this.rawDatas[i];
            this.countDiamondModes.Add(cf.id, cf);
        }
    }

    /// <summary>
    /// Returns the sum of the chosen column over rows whose id lies in the inclusive range
    /// _startId.._endId. Only values above zero count, so 0 and -1 entries add nothing. Example:
    /// ids 1, 2 and 3 with sp values 0, 10 and 20, queried with Sp over 1..3, give 30. An empty
    /// range or a range with no positive values gives 0. PVPVigor, and any type without a case such
    /// as TanLanCaveNum, returns -1.
    /// </summary>
    public int GetDaimondById(HKBuySpConfirmUI.styleTypeDefine _typeId, int _startId, int _endId)
    {
        switch (_typeId)
        {
            case HKBuySpConfirmUI.styleTypeDefine.Dice:
                // The > 0 filter keeps -1 entries from lowering the total. LINQ Sum over no
                // elements yields 0, not an exception.
                return this.countDiamondModes.Values.Where(l => l.id >= _startId && l.id <= _endId && l.mishi > 0)
                    .Sum(l => l.mishi);
            case HKBuySpConfirmUI.styleTypeDefine.ShiLian:
                return this.countDiamondModes.Values.Where(l => l.id >= _startId && l.id <= _endId && l.shilian > 0)
                    .Sum(l => l.shilian);
            case HKBuySpConfirmUI.styleTypeDefine.Sp:
                return this.countDiamondModes.Values.Where(l => l.id >= _startId && l.id <= _endId && l.sp > 0)
                    .Sum(l => l.sp);
            case HKBuySpConfirmUI.styleTypeDefine.GuildBoss:
                return this.countDiamondModes.Values
                    .Where(l => l.id >= _startId && l.id <= _endId && l.guild_boss > 0).Sum(l => l.guild_boss);
            case HKBuySpConfirmUI.styleTypeDefine.PVPVigor:
                // Leaving the switch here makes PVPVigor reach the -1 return.
                break;
            case HKBuySpConfirmUI.styleTypeDefine.Gold:
                return this.countDiamondModes.Values
                    .Where(l => l.id >= _startId && l.id <= _endId && l.diamond_buy_gold > 0)
                    .Sum(l => l.diamond_buy_gold);
            case HKBuySpConfirmUI.styleTypeDefine.Dungeon_match:
                return this.countDiamondModes.Values
                    .Where(l => l.id >= _startId && l.id <= _endId && l.dungeon_match_diamond > 0)
                    .Sum(l => l.dungeon_match_diamond);
            case HKBuySpConfirmUI.styleTypeDefine.Dungeon_refreshMatch:
                return this.countDiamondModes.Values
                    .Where(l => l.id >= _startId && l.id <= _endId && l.dungeon_match_diamond_change > 0)
                    .Sum(l => l.dungeon_match_diamond_change);
            case HKBuySpConfirmUI.styleTypeDefine.GuildBossRelive:
                return this.countDiamondModes.Values
                    .Where(l => l.id >= _startId && l.id <= _endId && l.guild_boss_relive > 0)
                    .Sum(l => l.guild_boss_relive);
            case HKBuySpConfirmUI.styleTypeDefine.MoRi:
                return countDiamondModes.Values.Where(l => l.id >= _startId && l.id <= _endId && l.doom > 0)
                    .Sum(l => l.doom);
            case HKBuySpConfirmUI.styleTypeDefine.LadderFightCount:
                return countDiamondModes.Values.Where(l => l.id >= _startId && l.id <= _endId && l.tianti > 0)
                    .Sum(l => l.tianti);
            case HKBuySpConfirmUI.styleTypeDefine.SkillPoint:
                return countDiamondModes.Values
                    .Where(l => l.id >= _startId && l.id <= _endId && l.skill_point > 0).Sum(l => l.skill_point);
            case HKBuySpConfirmUI.styleTypeDefine.pvp:
                return countDiamondModes.Values.Where(l => l.id >= _startId && l.id <= _endId && l.buy_1v1 > 0)
                    .Sum(l => l.buy_1v1);
            case HKBuySpConfirmUI.styleTypeDefine.cailiao:
                return countDiamondModes.Values.Where(l => l.id >= _startId && l.id <= _endId && l.cailiao > 0)
                    .Sum(l => l.cailiao);
        }

        // -1 means the type has no column in this method, which callers can tell apart from 0,
        // meaning no positive cost in the range.
        return -1;
    }

    /// <summary>
    /// Returns the raw value of one row's column, which may be 0 or -1 as stored in the table. An
    /// unknown id, PVPVigor, or a type without a case all give -1, so the caller cannot tell a
    /// stored -1 from a missing row.
    /// </summary>
    public int GetDiamondById(HKBuySpConfirmUI.styleTypeDefine _typeId, int _id)
    {
        table_count_diamond ccd;
        if (this.countDiamondModes.TryGetValue(_id, out ccd))
        {
            switch (_typeId)
            {
                case HKBuySpConfirmUI.styleTypeDefine.Dice:
                    return ccd.mishi;
                case HKBuySpConfirmUI.styleTypeDefine.ShiLian:
                    return ccd.shilian;
                case HKBuySpConfirmUI.styleTypeDefine.Sp:
                    return ccd.sp;
                case HKBuySpConfirmUI.styleTypeDefine.GuildBoss:
                    return ccd.guild_boss;
                case HKBuySpConfirmUI.styleTypeDefine.PVPVigor:
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.Gold:
                    return ccd.diamond_buy_gold;
                case HKBuySpConfirmUI.styleTypeDefine.Dungeon_match:
                    return ccd.dungeon_match_diamond;
                case HKBuySpConfirmUI.styleTypeDefine.Dungeon_refreshMatch:
                    return ccd.dungeon_match_diamond_change;
                case HKBuySpConfirmUI.styleTypeDefine.GuildBossRelive:
                    return ccd.guild_boss_relive;
                case HKBuySpConfirmUI.styleTypeDefine.MoRi:
                    return ccd.doom;
                case HKBuySpConfirmUI.styleTypeDefine.LadderFightCount:
                    return ccd.tianti;
                case HKBuySpConfirmUI.styleTypeDefine.SkillPoint:
                    return ccd.skill_point;
                case HKBuySpConfirmUI.styleTypeDefine.pvp:
                    return ccd.buy_1v1;
                case HKBuySpConfirmUI.styleTypeDefine.TanLanCaveNum:
                    return ccd.tanlan;
                case HKBuySpConfirmUI.styleTypeDefine.cailiao:
                    return ccd.cailiao;
            }
        }

        return -1;
    }

    /// <summary>
    /// Counts rows until the first dungeon_match_diamond of -1, in enumeration order, and counts
    /// all rows when none is -1. Example: values 0, 0, 5, 10, -1, 8 give 4, and the row after the
    /// -1 is never counted.
    /// </summary>
    public int GetDungeonMaxMatch()
    {
        int max = 0;

        foreach (var item in this.countDiamondModes.Values)
        {
            if (item.dungeon_match_diamond == -1)
            {
                break;
            }

            max++;
        }

        return max;
    }

    /// <summary>
    /// Same counting rule as GetDungeonMaxMatch, applied to dungeon_match_diamond_change.
    /// </summary>
    public int GetDungeonMaxRefreshMatch()
    {
        int max = 0;

        foreach (var item in this.countDiamondModes.Values)
        {
            if (item.dungeon_match_diamond_change == -1)
            {
                break;
            }

            max++;
        }

        return max;
    }

    /// <summary>
    /// Counts only the leading rows whose dungeon_match_diamond is 0 and stops at the first other
    /// value, including -1. Example: 0, 0, 5, 0 gives 2. An empty table gives 0.
    /// </summary>
    public int GetDungeonFreeMatchMax()
    {
        int max = 0;

        foreach (var item in this.countDiamondModes.Values)
        {
            if (item.dungeon_match_diamond == 0)
            {
                max++;
            }
            else
            {
                break;
            }
        }

        return max;
    }

    /// <summary>
    /// Same leading-zero count as GetDungeonFreeMatchMax, applied to dungeon_match_diamond_change.
    /// </summary>
    public int GetDungeonFreeRefreshMatchMax()
    {
        int max = 0;

        foreach (var item in this.countDiamondModes.Values)
        {
            if (item.dungeon_match_diamond_change == 0)
            {
                max++;
            }
            else
            {
                break;
            }
        }

        return max;
    }

    /// <summary>
    /// A general form of the Max counters: it counts rows in enumeration order until the chosen
    /// column holds -1. PVPVigor reads the vigor column here, which neither getter uses. Types
    /// without a case, such as MoRi or TanLanCaveNum, never increment, so the loop runs to the end
    /// and returns 0.
    /// </summary>
    public int GetDataNumByType(HKBuySpConfirmUI.styleTypeDefine _typeId)
    {
        int allCount = 0;

        foreach (var item in this.countDiamondModes.Values)
        {
            switch (_typeId)
            {
                case HKBuySpConfirmUI.styleTypeDefine.Dice:
                    if (item.mishi == -1)
                    {
                        // Returning at the first -1 means later rows are ignored even if they hold
                        // real prices.
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.ShiLian:
                    if (item.shilian == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.Sp:
                    if (item.sp == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.GuildBoss:
                    if (item.guild_boss == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.PVPVigor:
                    if (item.vigor == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.Dungeon_match:
                    if (item.dungeon_match_diamond == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.Dungeon_refreshMatch:
                    if (item.dungeon_match_diamond_change == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.Gold:
                    if (item.diamond_buy_gold == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.GuildBossRelive:
                    if (item.guild_boss_relive == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.LadderFightCount:
                    if (item.tianti == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.SkillPoint:
                    if (item.skill_point == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.pvp:
                    if (item.buy_1v1 == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
                case HKBuySpConfirmUI.styleTypeDefine.cailiao:
                    if (item.cailiao == -1)
                    {
                        return allCount;
                    }

                    ++allCount;
                    break;
            }
        }

        // Reached when no -1 appears: the total row count for a listed type, or 0 for an unlisted
        // one.
        return allCount;
    }

    /// <summary>
    /// Unlike GetDiamondById, a missing id yields 0 here rather than -1.
    /// </summary>
    public int GetGuildBossRelive(int _id)
    {
        if (this.countDiamondModes.ContainsKey(_id))
        {
            return this.countDiamondModes[_id].guild_boss_relive;
        }

        return 0;
    }

    /// <summary>
    /// A missing id yields 0.
    /// </summary>
    public int GetDiamondForBuy1V1(int id)
    {
        if (this.countDiamondModes.ContainsKey(id))
        {
            return this.countDiamondModes[id].buy_1v1;
        }

        return 0;
    }

    /// <summary>
    /// tower_turned is read only through this method; a missing id yields 0.
    /// </summary>
    public int GetDiamondForBuyShenZhuangTower(int id)
    {
        if (this.countDiamondModes.ContainsKey(id))
        {
            return this.countDiamondModes[id].tower_turned;
        }

        return 0;
    }
}
