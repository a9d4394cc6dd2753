/*
 * Holds the hero's transformation forms and each form's skill levels, and answers the
 * transformation screen's red-dot checks. Star-up is checked against item counts, skill upgrade
 * against the form's level and the hero's gold, and advancement against the materials a table
 * lists. Every check reads the tables, item counts and gold afresh on each call. HasOneBianShen
 * changes only when OneBianShen runs.
 */
using System.Collections.Generic;
using HKTurnedDefine;
using static HKSpriteDefine;

/// <summary>
/// 英雄的变身数据：每种变身形态（HkTurnedItem，按形态）、各形态的技能等级，以及变身界面的红点判断
/// </summary>
public class HKTurnedData
{
    /// <summary>
    /// 变身形态，按形态
    /// </summary>
    public Dictionary<HKPlayerState, HkTurnedItem> turnedItems = new Dictionary<HKPlayerState, HkTurnedItem>();

    /// <summary>
    /// 各形态已学的技能：形态 -> 技能id -> 等级
    /// </summary>
    public Dictionary<HKPlayerState, Dictionary<int, int>> turnedSkills = new Dictionary<HKPlayerState, Dictionary<int, int>>();

    /// <summary>
    /// 是否至少开启了一种变身（OneBianShen时记下）
    /// </summary>
    public bool HasOneBianShen;

    /// <summary>
    /// 英雄的六种形态一开始都没开启，按变身界面（ReturnTuiJieState）列出的顺序；105002开启其中一种。
    /// 没开启的形态在它的1级（等级表的id为形态 * 1000 + 等级，见SoulWeakenSkillBtnInfo；1级是猜的）
    /// </summary>
    public HKTurnedData()
    {
        HKPlayerState[] states = { HKPlayerState.Fire, HKPlayerState.Ice, HKPlayerState.Thunder, HKPlayerState.Light, HKPlayerState.Poison, HKPlayerState.Wind };
        for (int i = 0; i < states.Length; i++)
        {
            // For a form whose enum value is 3, the id is 3 × 1000 + 1 = 3001. SortOrderId keeps
            // the order of the array above.
            turnedItems.Add(states[i], new HkTurnedItem { id = (int)states[i] * 1000 + 1, turnedType = states[i], SortOrderId = i });
        }
    }

    /// <summary>
    /// 查看是否已开启了至少一种变身，记在HasOneBianShen里并返回
    /// </summary>
    public bool OneBianShen()
    {
        // The flag is reset first, so it becomes false again once no form is open. The loop stops
        // at the first open form.
        HasOneBianShen = false;
        foreach (HkTurnedItem item in turnedItems.Values)
        {
            if (item.IsOpen)
            {
                HasOneBianShen = true;
                break;
            }
        }
        return HasOneBianShen;
    }

    /// <summary>
    /// 升星红点：_id为形态当前等级的table_turned_level id；还没满星，且升星材料够一次消耗
    /// </summary>
    public bool StarCheackRedPoint(int _id)
    {
        table_turned_level level = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetTurnedData(_id);
        // A missing row, or a non-positive next_level_exp, gives no red dot. Otherwise, for
        // example, 12 stones owned against a limit of 10 gives true.
        if (null == level || level.next_level_exp <= 0)
        {
            return false;
        }
        int count = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(level.need_item_id);
        return count >= level.limit_soul_stone;
    }

    /// <summary>
    /// 技能红点：该形态已开启，且有一个已学的技能可以升级
    /// </summary>
    public bool SkillCheackRedPoint(HKPlayerState _state)
    {
        // The skills the skill tab lists: the form's rows of the skill table, those the hero has learned.
        foreach (KeyValuePair<int, int> skill in SoulWeakenUpSkillPanel.GetSkills(_state))
        {
            // A skill counts only if it is in the hero's learned spell data and the next level is
            // affordable under the rules of SkillCheackRedPointBySkillId.
            if (HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellData.ContainsKey(skill.Key) && SkillCheackRedPointBySkillId(_state, skill.Key, skill.Value))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 技能_id从等级_lv升到下一级：形态已开启，有下一级，形态的等级达到学习等级，金币够
    /// </summary>
    public bool SkillCheackRedPointBySkillId(HKPlayerState _state, int _id, int _lv)
    {
        HkTurnedItem item;
        if (!turnedItems.TryGetValue(_state, out item) || !item.IsOpen)
        {
            return false;
        }
        HKSkillUpgradeDataManager upgradeManager = DataBaseManager<HKSkillUpgradeDataManager, table_skill_upgrade>.GetInstance();
        // For example, _lv 5 with a maximum of 5 returns false before any next-level row is looked
        // up.
        if (_lv >= upgradeManager.GetSkillMaxLevel(_id))
        {
            return false;
        }
        table_skill_upgrade next = upgradeManager.GetKHkSkillUpgradeInfoById(_id, _lv + 1);
        if (null == next)
        {
            return false;
        }
        table_turned_level level = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetTurnedData(item.id);
        // The form's current level row comes from item.id. For example, a next level needing
        // study_level 20 while turned_level is 18 gives false.
        if (null == level || next.study_level > level.turned_level)
        {
            return false;
        }
        // The gold check is inclusive: exactly enough gold counts as affordable.
        return next.study_mondy <= HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
    }

    /// <summary>
    /// 进阶红点：_type形态已开启，有下一阶（type * 100 + 阶），且下一阶要的材料（"物品id#数量"以'&'分隔）都够
    /// </summary>
    public bool JinShengRedPoint(int _type)
    {
        HkTurnedItem item;
        if (!turnedItems.TryGetValue((HKPlayerState)_type, out item) || !item.IsOpen)
        {
            return false;
        }
        // For example, type 3 at advancement level 2 looks up row 3 × 100 + 3 = 303.
        table_turned_jinsheng next = DataBaseManager<HKTableTrunedJinShengDataManager, table_turned_jinsheng>.GetInstance().GetTurnedData(_type * 100 + item.jinShengLv + 1);
        if (null == next)
        {
            return false;
        }
        if (string.IsNullOrEmpty(next.need_item))
        {
            // An empty requirement string means advancement needs no items, so the red dot shows.
            return true;
        }
        foreach (string need in next.need_item.Split('&'))
        {
            string[] pair = need.Split('#');
            int itemId, num;
            // Malformed entries are skipped without failing. A requirement made only of malformed
            // entries therefore gives true.
            if (pair.Length < 2 || !int.TryParse(pair[0], out itemId) || !int.TryParse(pair[1], out num))
            {
                continue;
            }
            // Each entry is checked on its own. For example, "1001#5&1002#2" needs at least 5 of
            // item 1001 and 2 of item 1002. The same item listed twice is not added up.
            if (HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(itemId) < num)
            {
                return false;
            }
        }
        return true;
    }
}
