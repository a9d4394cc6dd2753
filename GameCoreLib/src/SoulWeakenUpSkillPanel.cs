using System.Collections.Generic;
using UnityEngine;
using static HKSpriteDefine;

/// <summary>
/// 变身技能页: a form's skills, one button each (learned or locked), and the combat power the
/// learned ones add. A click on a skill selects it; the upgrade button asks to upgrade the selected
/// skill (105005) when the hero has learned it.
/// </summary>
public class SoulWeakenUpSkillPanel : MonoBehaviour
{
    public List<SoulWeakenSkillBtnInfo> skillBtnList = new List<SoulWeakenSkillBtnInfo>();

    public UIGrid skillGrid;

    public UIButton b_UpSkill;

    /// <summary>
    /// The skill selected, null while none is.
    /// </summary>
    [HideInInspector]
    public SoulWeakenSkillBtnInfo cur_Select_Skill;

    /// <summary>
    /// The form shown.
    /// </summary>
    [HideInInspector]
    public HKPlayerState curState = HKPlayerState.None;

    private void Awake()
    {
        skillBtnList.ForEach(s => UIEventListener.Get(s.gameObject).onClick += OnSkillBtnClick);
        EventDelegate.Add(b_UpSkill.onClick, new EventDelegate.Callback(OnUpSkillClick));
    }

    /// <summary>
    /// 选中技能: the select mark moves to the skill clicked.
    /// </summary>
    private void OnSkillBtnClick(GameObject go)
    {
        if (cur_Select_Skill != null)
        {
            cur_Select_Skill.s_Selct.gameObject.SetActive(false);
        }
        cur_Select_Skill = go.GetComponent<SoulWeakenSkillBtnInfo>();
        cur_Select_Skill.s_Selct.gameObject.SetActive(true);
    }

    /// <summary>
    /// 技能升级: a locked skill (one the hero's spell data doesn't hold) is not asked for.
    /// </summary>
    private void OnUpSkillClick()
    {
        if (cur_Select_Skill != null && HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellData.ContainsKey(cur_Select_Skill.Id))
        {
            HKRequestManager.getInstance().reqTurnedSpellUpgrade(cur_Select_Skill.Id);
        }
    }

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
    /// Fills one button per skill of the form and hides the buttons left over; another form's
    /// skills start with none selected.
    /// </summary>
    public void SetData(HKPlayerState _state)
    {
        if (_state != curState)
        {
            cur_Select_Skill = null;
        }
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
            skillBtnList[i].s_Selct.gameObject.SetActive(skillBtnList[i] == cur_Select_Skill);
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
