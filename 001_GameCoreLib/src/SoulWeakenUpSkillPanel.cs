using System.Collections.Generic;
using UnityEngine;
using static HKSpriteDefine;

/// <summary>
/// 变身技能页: a form's skills, one button each (learned or locked), and the combat power the
/// learned ones add.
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
    /// A form's skills (skill id -> level): the skill table's rows for its state (as
    /// HKLadderManager.InitScene takes a form's skills), by id, each at the level the hero's spell
    /// data (100303) gives, 0 when the hero has not learned it.
    /// </summary>
    public static List<KeyValuePair<int, int>> GetSkills(HKPlayerState _state)
    {
        List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
        HKSpellNetData netData = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance();
        foreach (int id in DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellListByOcc(_state).Keys)
        {
            HKSpellItemData learned = netData.GetSpellItemDataById(id);
            list.Add(new KeyValuePair<int, int>(id, null == learned ? 0 : learned.level));
        }
        list.Sort((a, b) => a.Key.CompareTo(b.Key));
        return list;
    }

    /// <summary>
    /// Fills one button per skill of the form and hides the buttons left over.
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
