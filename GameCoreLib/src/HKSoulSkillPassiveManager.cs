using System.Collections.Generic;

/// <summary>
/// 数值成长系统被动技能表: the rows of each system.
/// </summary>
[DataManager("soul_skill_passive")]
public class HKSoulSkillPassiveManager : DataBaseManager<HKSoulSkillPassiveManager, table_soul_skill_passive>
{
    /// <summary>
    /// The rows of a system in table order; empty when it has none.
    /// </summary>
    public List<table_soul_skill_passive> GetDataBySoulType(HKCustomDefine.数值成长系统 _type)
    {
        return rawDatas.FindAll(l => l.soul_type == (int)_type);
    }
}
