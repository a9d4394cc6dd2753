/*
 * Holds the wing system's client-side state: wing table rows and one HKWingItemData per wing id,
 * chip counts, per-grid chip costs, huixiang groups and their activations, and per-level extra
 * properties. SetWingTableDatas must run first, because every lookup by wing id goes through its
 * dictionaries. The red-dot checks combine this state with the wing level and star tables to
 * decide whether a wing can be composed, levelled, advanced, huixiang-activated or inlaid. The
 * property methods turn level rows into display strings or summed dictionaries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 翅膀系统的数据：每个翅膀的配置与状态（按id）、翅膀碎片、进阶格子消耗的碎片、汇象组，
/// 以及界面上红点、属性文字所需的计算
/// </summary>
public class HKWingDataManager : HKSingletonMonoBehaviour<HKWingDataManager>
{
    /// <summary>
    /// 成功提示的类型（EventWingShowSuccessTips的参数）
    /// </summary>
    public enum WingSuccessType
    {
        WingHecheng,
        WingUpgradeLevel,
        WingUpgradeGrid,
        WingHuixiang,
        WingFuwen,
    }

    /// <summary>
    /// 进阶格子特效的初始X缩放（特效按格子间距拉伸）
    /// </summary>
    public float GridStartFxScaleXInit = 1f;
    /// <summary>
    /// This is the initial X scale of the next-grid effect, serialized on the component like
    /// GridStartFxScaleXInit.
    /// </summary>
    public float GridNextFxScaleXInit = 1f;

    /// <summary>
    /// Both dictionaries are keyed by wing id and rebuilt together in SetWingTableDatas, so a wing
    /// has item data exactly when it has a table row.
    /// </summary>
    private readonly Dictionary<int, table_wing> wingTableDatas = new Dictionary<int, table_wing>();
    private readonly Dictionary<int, HKWingItemData> wingItemDatas = new Dictionary<int, HKWingItemData>();
    /// <summary>
    /// 翅膀碎片：物品id -> 数量
    /// </summary>
    private readonly Dictionary<int, int> wingChipDic = new Dictionary<int, int>();
    /// <summary>
    /// 进阶到某个格子要消耗的碎片：格子序号 -> 数量
    /// </summary>
    private readonly Dictionary<int, int> upgradeGridCostChips = new Dictionary<int, int>();
    /// <summary>
    /// A group's HuixiangState is only current right after GetHuixiangItemDataListByWingId has
    /// recomputed it.
    /// </summary>
    private readonly List<HKWingHuixiangItemData> huixiangItemDatas = new List<HKWingHuixiangItemData>();
    /// <summary>
    /// 有符文可以镶嵌的翅膀（镶嵌数据由HKWingInalyDataManager给出）
    /// </summary>
    private readonly HashSet<int> canFuwenWings = new HashSet<int>();
    /// <summary>
    /// 已激活的汇象组id
    /// </summary>
    private readonly HashSet<int> jihuoHuixiangIds = new HashSet<int>();
    /// <summary>
    /// 翅膀某等级的额外属性（服务器给出，C105409/C105410）：翅膀id -> 等级 -> 额外属性
    /// </summary>
    private readonly Dictionary<int, Dictionary<int, HKWingExtraProProperty>> wingExtraPros = new Dictionary<int, Dictionary<int, HKWingExtraProProperty>>();

    /// <summary>
    /// The table is indexed by the pro_* field names used in GetWingBaseProByLevelAndId.
    /// </summary>
    private static readonly HKI18NDefine.TextList<string> proNames = new HKI18NDefine.TextList<string>();

    #region 数据

    /// <summary>
    /// 汇象状态：已激活；组里的翅膀都已获得且等级都达到wing_group_level时可激活；否则未达成
    /// </summary>
    private void RefreshHuixiangState(HKWingHuixiangItemData _item)
    {
        // An activated group stays reached whatever the current levels of its wings are.
        if (jihuoHuixiangIds.Contains(_item.Id))
        {
            _item.HuixiangState = WingHuixiangState.WingHuixiangReached;
            return;
        }
        // A group without a table row needs level 0, so any wing that has been obtained satisfies
        // it.
        int needLevel = null != _item.Data ? _item.Data.wing_group_level : 0;
        // A group with an empty wing list can never be activated. For example, wings at levels 5
        // and 3 with wing_group_level 4 fail on the second wing and give UnReach.
        bool reach = _item.WingIdsList.Count > 0;
        foreach (int wingId in _item.WingIdsList)
        {
            HKWingItemData wing = GetWingItemById(wingId);
            // IsGot is false for a null item, so a group that lists an unknown wing id is never
            // reachable, and the short-circuit keeps wing.Level from being read on null.
            if (!IsGot(wing) || wing.Level < needLevel)
            {
                reach = false;
                break;
            }
        }
        _item.HuixiangState = reach ? WingHuixiangState.WingHuixiangCanJihuo : WingHuixiangState.WingHuixiangUnReach;
    }

    public table_wing GetWingTableById(int _wingId)
    {
        table_wing row;
        wingTableDatas.TryGetValue(_wingId, out row);
        return row;
    }

    /// <summary>
    /// 没有该翅膀时返回null
    /// </summary>
    public HKWingItemData GetWingItemById(int _wingId)
    {
        HKWingItemData item;
        wingItemDatas.TryGetValue(_wingId, out item);
        return item;
    }

    /// <summary>
    /// 全部翅膀：已获得的在前，同一类中按id
    /// </summary>
    public List<HKWingItemData> GetSortedWingDatas()
    {
        List<HKWingItemData> list = new List<HKWingItemData>(wingItemDatas.Values);
        // Got wings (any state other than UnGotState) sort before wings not yet got, with ids
        // ascending inside each group. For example, id 3 got, id 1 not got and id 2 got give the
        // order 2, 3, 1.
        list.Sort((a, b) =>
        {
            bool aGot = a.GotState != HKWingItemData.WingGotState.UnGotState;
            bool bGot = b.GotState != HKWingItemData.WingGotState.UnGotState;
            if (aGot != bGot)
            {
                return aGot ? -1 : 1;
            }
            return a.Id.CompareTo(b.Id);
        });
        return list;
    }

    /// <summary>
    /// 汇象组里包含该翅膀的全部汇象
    /// </summary>
    public List<HKWingHuixiangItemData> GetHuixiangItemDataListByWingId(int _wingId)
    {
        List<HKWingHuixiangItemData> list = new List<HKWingHuixiangItemData>();
        foreach (HKWingHuixiangItemData item in huixiangItemDatas)
        {
            if (item.WingIdsList.Contains(_wingId))
            {
                // Each returned group's state is recomputed here, so callers such as
                // IsOneWingCanHuixiang see current levels and activations.
                RefreshHuixiangState(item);
                list.Add(item);
            }
        }
        return list;
    }

    /// <summary>
    /// 记下进阶格子消耗的碎片（翅膀星级表装载时逐行调用）
    /// </summary>
    public void SetWingUpgradeGridCostChips(table_wing_star _star)
    {
        if (null == _star)
        {
            return;
        }
        // Costs are keyed by grid index only and shared by all wings; a later row with the same
        // pos_index overwrites the earlier cost.
        upgradeGridCostChips[_star.pos_index] = _star.cost_chip_num;
    }

    /// <summary>
    /// 放入翅膀表的行，每个翅膀建一份数据（HKWingManager装载翅膀表时调用）
    /// </summary>
    public void SetWingTableDatas(List<table_wing> _rows)
    {
        // Clearing first drops any wing absent from the new rows, and a null list leaves both maps
        // empty.
        wingTableDatas.Clear();
        wingItemDatas.Clear();
        if (null == _rows)
        {
            return;
        }
        foreach (table_wing row in _rows)
        {
            wingTableDatas[row.id] = row;
            // With a duplicate id, the last row wins and replaces the earlier item data object.
            wingItemDatas[row.id] = new HKWingItemData(row);
        }
    }

    /// <summary>
    /// 记下一个汇象组已激活
    /// </summary>
    public void SetHuixiangJihuo(int _groupId)
    {
        // Adding an id that is already present changes nothing; the group shows as reached at its
        // next state refresh.
        jihuoHuixiangIds.Add(_groupId);
    }

    #endregion

    #region 碎片

    /// <summary>
    /// 全部翅膀碎片：物品id -> 数量
    /// </summary>
    public Dictionary<int, int> GetWingChipDic()
    {
        // This returns the live dictionary, so edits made by callers change the counts that the
        // checks below use.
        return wingChipDic;
    }

    public int GetWingChipsCountById(int _itemId)
    {
        int num;
        // A missing item id counts as 0 chips.
        wingChipDic.TryGetValue(_itemId, out num);
        return num;
    }

    /// <summary>
    /// 合成进度文字：已有/需要
    /// </summary>
    public string GetWingChipsItemCollectCount(HKWingItemData _data)
    {
        if (null == _data || null == _data.Data)
        {
            return string.Empty;
        }
        // For example, 3 chips of an item that needs 10 gives "3/10".
        return string.Format("{0}/{1}", GetWingChipsCountById(_data.Data.compose_item_id), _data.Data.compose_item_num);
    }

    /// <summary>
    /// 合成进度 0..1
    /// </summary>
    public float GetWingChipsPercent(HKWingItemData _data)
    {
        if (null == _data || null == _data.Data)
        {
            return 0f;
        }
        // A recipe that needs zero or fewer chips counts as complete, which also avoids dividing
        // by zero.
        if (_data.Data.compose_item_num <= 0)
        {
            return 1f;
        }
        // For example, 15 of 10 chips clamps to 1, and 4 of 10 gives 0.4.
        return Mathf.Clamp01((float)GetWingChipsCountById(_data.Data.compose_item_id) / _data.Data.compose_item_num);
    }
    #endregion

    #region 红点
    private static bool IsGot(HKWingItemData _item)
    {
        return null != _item && _item.GotState != HKWingItemData.WingGotState.UnGotState;
    }

    /// <summary>
    /// 翅膀有任何可做的事：可合成、可升级、可进阶、可汇象、可镶嵌
    /// </summary>
    public bool IsOneWingCanShowRedDot(int _wingId)
    {
        HKWingItemData item = GetWingItemById(_wingId);
        if (null == item)
        {
            return false;
        }
        // A wing not yet got only shows the dot when it can be composed; without a table row it
        // never can.
        if (!IsGot(item))
        {
            return null != item.Data && GetWingChipsCountById(item.Data.compose_item_id) >= item.Data.compose_item_num;
        }
        // Got wings check each action in turn and stop at the first one that is possible.
        return IsOneWingCanUplevel(_wingId) || IsOneWingCanUpgrid(_wingId) || IsOneWingCanHuixiang(_wingId) || IsOneWingCanFuwen(_wingId);
    }

    /// <summary>
    /// 已获得、有下一个格子，且碎片够进阶消耗、等级达到格子的等级要求
    /// </summary>
    public bool IsOneWingCanUpgrid(int _wingId)
    {
        HKWingItemData item = GetWingItemById(_wingId);
        if (!IsGot(item) || null == item.Data)
        {
            return false;
        }
        // For example, GridIndex 2 looks up grid 3's cost. When no cost is stored for the next
        // grid, the wing counts as unable to advance.
        int nextGrid = item.GridIndex + 1;
        int cost;
        if (!upgradeGridCostChips.TryGetValue(nextGrid, out cost))
        {
            return false;
        }
        table_wing_star star = DataBaseManager<HKWingStarManager, table_wing_star>.GetInstance().GetWingStarByGrid(nextGrid);
        // A missing star row skips the level check and leaves only the chip cost.
        if (null != star && item.Level < star.level_limit)
        {
            return false;
        }
        // Advancing is paid in the wing's compose item, the same chips that composing uses.
        return GetWingChipsCountById(item.Data.compose_item_id) >= cost;
    }

    /// <summary>
    /// 已获得、有本级的升级配置且下一级存在，拥有的道具够消耗
    /// </summary>
    public bool IsOneWingCanUplevel(int _wingId)
    {
        HKWingItemData item = GetWingItemById(_wingId);
        if (!IsGot(item))
        {
            return false;
        }
        HKWingLevelManager levelManager = DataBaseManager<HKWingLevelManager, table_wing_level>.GetInstance();
        table_wing_level levelData = levelManager.GetWingLevelDataByKey(_wingId, item.Level);
        // The next level's row must exist, so a wing at its top level is never flagged; for
        // example, level 10 with no level-11 row returns false.
        if (null == levelData || null == levelManager.GetWingLevelDataByKey(_wingId, item.Level + 1))
        {
            return false;
        }
        // The cost is the current level's item_num of item_id, counted by CommonTools.GetHaveNum.
        return CommonTools.GetHaveNum(levelData.item_id) >= levelData.item_num;
    }

    /// <summary>
    /// 包含该翅膀的汇象中有可以激活的
    /// </summary>
    public bool IsOneWingCanHuixiang(int _wingId)
    {
        // Calling this also refreshes the state of every group that contains the wing.
        foreach (HKWingHuixiangItemData item in GetHuixiangItemDataListByWingId(_wingId))
        {
            if (item.HuixiangState == WingHuixiangState.WingHuixiangCanJihuo)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsOneWingCanFuwen(int _wingId)
    {
        // Only wings that have been got can be flagged, even when they are listed in
        // canFuwenWings.
        return IsGot(GetWingItemById(_wingId)) && canFuwenWings.Contains(_wingId);
    }
    #endregion

    #region 属性
    /// <summary>
    /// 该等级的基础属性："属性名_属性值"（取第一项不为0的属性）；没有配置时为空
    /// </summary>
    public string GetWingBaseProByLevelAndId(int _wingId, int _level)
    {
        table_wing_level row = DataBaseManager<HKWingLevelManager, table_wing_level>.GetInstance().GetWingLevelDataByKey(_wingId, _level);
        if (null == row)
        {
            return string.Empty;
        }
        // The order is fixed as hp, atk, def, hurt_add, hurt_red, and the first nonzero value
        // wins. For example, a row with hp 0 and atk 50 gives the atk name with 50, and the later
        // properties are not shown.
        KeyValuePair<string, int>[] pros = new KeyValuePair<string, int>[]
        {
            new KeyValuePair<string, int>("pro_hp", row.pro_hp),
            new KeyValuePair<string, int>("pro_atk", row.pro_atk),
            new KeyValuePair<string, int>("pro_def", row.pro_def),
            new KeyValuePair<string, int>("pro_hurt_add", row.pro_hurt_add),
            new KeyValuePair<string, int>("pro_hurt_red", row.pro_hurt_red),
        };
        foreach (KeyValuePair<string, int> pro in pros)
        {
            if (pro.Value != 0)
            {
                return string.Format("{0}_{1}", proNames[pro.Key], pro.Value);
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// 该等级的额外属性，一项一行："属性名 +值"
    /// </summary>
    public string GetWingExtraProByLevelAndId(int _wingId, int _level)
    {
        table_wing_level row = DataBaseManager<HKWingLevelManager, table_wing_level>.GetInstance().GetWingLevelDataByKey(_wingId, _level);
        if (null == row)
        {
            return string.Empty;
        }
        // Flat and percentage extras come from two separate columns of the same level row.
        string flat = GetProDicString(ParseProDic(row.extra_pros), false);
        string percent = GetProDicString(ParseProDic(row.add_pro_percent), true);
        if (string.IsNullOrEmpty(flat))
        {
            return percent;
        }
        // Either part may be empty, and a newline is added only when both have text.
        return string.IsNullOrEmpty(percent) ? flat : flat + "\n" + percent;
    }

    /// <summary>
    /// 属性一项一行："属性名 +值"（_percent时带%）
    /// </summary>
    private static string GetProDicString(Dictionary<int, int> _pros, bool _percent)
    {
        List<string> lines = new List<string>();
        foreach (KeyValuePair<int, int> pro in _pros)
        {
            // Each entry becomes the type's name, then " +value", with "%" added when _percent is
            // set. Lines follow the dictionary's enumeration order, and an empty dictionary gives
            // an empty string.
            lines.Add(string.Format(_percent ? "{0} +{1}%" : "{0} +{1}", CommonTools.GetPropertyNameByType(pro.Key), pro.Value));
        }
        return string.Join("\n", lines.ToArray());
    }

    /// <summary>
    /// The extra properties of a wing at a level, made empty the first time they are asked for.
    /// </summary>
    public HKWingExtraProProperty GetWingExtraProProperty(int _wingId, int _level)
    {
        Dictionary<int, HKWingExtraProProperty> levels;
        // Both the wing's level map and the entry are created on demand, so repeated calls for the
        // same wing and level return the same instance.
        if (!wingExtraPros.TryGetValue(_wingId, out levels))
        {
            levels = new Dictionary<int, HKWingExtraProProperty>();
            wingExtraPros[_wingId] = levels;
        }
        HKWingExtraProProperty extra;
        if (!levels.TryGetValue(_level, out extra))
        {
            extra = new HKWingExtraProProperty(_wingId, _level);
            levels[_level] = extra;
        }
        return extra;
    }

    /// <summary>
    /// 翅膀当前等级以下各级的额外属性合计：_kind 1 为固定值（extra_pros），2 为百分比（add_pro_percent）
    /// </summary>
    public Dictionary<int, int> GetPreItemExtraProDicById(int _wingId, int _kind)
    {
        Dictionary<int, int> total = new Dictionary<int, int>();
        HKWingItemData item = GetWingItemById(_wingId);
        if (null == item)
        {
            return total;
        }
        HKWingLevelManager levelManager = DataBaseManager<HKWingLevelManager, table_wing_level>.GetInstance();
        // Only levels 1 through Level-1 are summed, so the current level is excluded and a wing at
        // level 1 or below gives an empty result.
        for (int level = 1; level < item.Level; level++)
        {
            table_wing_level row = levelManager.GetWingLevelDataByKey(_wingId, level);
            if (null == row)
            {
                // A gap in the level table is skipped rather than ending the sum.
                continue;
            }
            // Any _kind other than 2 reads extra_pros.
            foreach (KeyValuePair<int, int> pro in ParseProDic(_kind == 2 ? row.add_pro_percent : row.extra_pros))
            {
                int num;
                total.TryGetValue(pro.Key, out num);
                // For example, levels 1 and 2 that each give type 3 value 10 sum to 20.
                total[pro.Key] = num + pro.Value;
            }
        }
        return total;
    }

    /// <summary>
    /// "类型_值#类型_值"（分隔符是猜的：'#'或'|'分项，'_'或','分类型与值）-> 类型 -> 值
    /// </summary>
    private static Dictionary<int, int> ParseProDic(string _str)
    {
        Dictionary<int, int> dic = new Dictionary<int, int>();
        if (string.IsNullOrEmpty(_str))
        {
            return dic;
        }
        // Items are split on '#', '|' or ';' with empty items dropped, and each item is then split
        // on '_', ',' or ':'.
        foreach (string part in _str.Split(new char[] { '#', '|', ';' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string[] kv = part.Split(new char[] { '_', ',', ':' }, StringSplitOptions.RemoveEmptyEntries);
            int type, value;
            // An item that does not split into exactly two integers is skipped, and repeated types
            // add up; for example, "1_20#2_5#1_5" gives 1 -> 25 and 2 -> 5.
            if (kv.Length == 2 && int.TryParse(kv[0].Trim(), out type) && int.TryParse(kv[1].Trim(), out value))
            {
                int num;
                dic.TryGetValue(type, out num);
                dic[type] = num + value;
            }
        }
        return dic;
    }
    #endregion
}
