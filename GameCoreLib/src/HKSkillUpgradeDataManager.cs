using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 技能升级表的管理: one row per skill id and level.
/// </summary>
[DataManager("skill_upgrade")]
public class HKSkillUpgradeDataManager : DataBaseManager<HKSkillUpgradeDataManager, table_skill_upgrade>
{
    /// <summary>
    /// Skill id, then level; a repeated id and level keeps the first row.
    /// </summary>
    private Dictionary<int, Dictionary<int, table_skill_upgrade>> skillDatas = new Dictionary<int, Dictionary<int, table_skill_upgrade>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_skill_upgrade item = rawDatas[i];
            Dictionary<int, table_skill_upgrade> levels;
            if (!skillDatas.TryGetValue(item.id, out levels))
            {
                levels = new Dictionary<int, table_skill_upgrade>();
                skillDatas.Add(item.id, levels);
            }
            if (!levels.ContainsKey(item.level))
            {
                levels.Add(item.level, item);
            }
        }
    }

    /// <summary>
    /// The skill's row at that level; null when there is none (past the top level).
    /// </summary>
    public table_skill_upgrade GetKHkSkillUpgradeInfoById(int _skillId, int _level)
    {
        Dictionary<int, table_skill_upgrade> levels;
        table_skill_upgrade data = null;
        if (skillDatas.TryGetValue(_skillId, out levels))
        {
            levels.TryGetValue(_level, out data);
        }
        return data;
    }

    /// <summary>
    /// The skill's highest level in the table, 0 for an unknown skill.
    /// </summary>
    public int GetSkillMaxLevel(int _skillId)
    {
        Dictionary<int, table_skill_upgrade> levels;
        if (skillDatas.TryGetValue(_skillId, out levels) && levels.Count > 0)
        {
            return levels.Keys.Max();
        }
        return 0;
    }

    /// <summary>
    /// 技能的属性加成: the skill's levels that add a property, in level order.
    /// </summary>
    public List<table_skill_upgrade> GetAddSkillPropertyList(int _skillId)
    {
        Dictionary<int, table_skill_upgrade> levels;
        if (!skillDatas.TryGetValue(_skillId, out levels))
        {
            return new List<table_skill_upgrade>();
        }
        return levels.Values.Where(d => d.add_pro_type > 0).OrderBy(d => d.level).ToList();
    }
}
