using System.Collections.Generic;
using UnityEngine;
using static HKSpriteDefine;

/// <summary>
/// 变身技能页: the skills a form has learned, one button each, and the combat power they add.
/// </summary>
public class SoulWeakenUpSkillPanel : MonoBehaviour
{
    public List<SoulWeakenSkillBtnInfo> skillBtnList = new List<SoulWeakenSkillBtnInfo>();

    public UIGrid skillGrid;

    /// <summary>
    /// The form shown.
    /// </summary>
    [HideInInspector]
    public HKPlayerState curState = HKPlayerState.None;

    /// <summary>
    /// The learned skills of a form (skill id -> level), by id; empty when it has none.
    /// </summary>
    private static List<KeyValuePair<int, int>> GetSkills(HKPlayerState _state)
    {
        List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
        Dictionary<int, int> skills;
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.turnedSkills.TryGetValue(_state, out skills))
        {
            list.AddRange(skills);
        }
        list.Sort((a, b) => a.Key.CompareTo(b.Key));
        return list;
    }

    /// <summary>
    /// Fills one button per learned skill and hides the buttons left over.
    /// </summary>
    public void SetData(HKPlayerState _state)
    {
        curState = _state;
        List<KeyValuePair<int, int>> skills = GetSkills(_state);
        for (int i = 0; i < skillBtnList.Count; i++)
        {
            bool show = i < skills.Count;
            skillBtnList[i].gameObject.SetActive(show);
            if (show)
            {
                skillBtnList[i].SetData(skills[i].Key, skills[i].Value);
            }
        }
        if (skillGrid != null)
        {
            skillGrid.repositionNow = true;
        }
    }

    /// <summary>
    /// The combat power of the properties the form's learned skills add at their levels.
    /// </summary>
    public int GetSkillPanelPower(HKPlayerState _state)
    {
        float power = 0;
        HKSkillUpgradeDataManager upgradeManager = DataBaseManager<HKSkillUpgradeDataManager, table_skill_upgrade>.GetInstance();
        List<KeyValuePair<int, int>> skills = GetSkills(_state);
        for (int i = 0; i < skills.Count; i++)
        {
            table_skill_upgrade data = upgradeManager.GetKHkSkillUpgradeInfoById(skills[i].Key, skills[i].Value);
            if (data == null || data.add_pro_type == 0)
            {
                continue;
            }
            HKProperty property = new HKProperty(data.add_pro_type);
            property.SetPropertyValueByValueType(data.add_pro_value);
            power += property.GetFightValue();
        }
        return Mathf.FloorToInt(power);
    }
}
