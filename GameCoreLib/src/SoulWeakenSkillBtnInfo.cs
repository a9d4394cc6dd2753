/*
 * Draws one skill slot in the transformation skill list. It shows the name, a level or unlock
 * condition, a tinted icon and a red point, and it reads the selected type from SoulWeakenWindow's
 * cur_Select_Btn.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SoulWeakenSkillBtnInfo : MonoBehaviour
{
    public UISprite s_RedPoint;
    public UISprite s_Icon;
    public UISprite s_Lock;
    public UISprite s_Selct;
    public UILabel l_Name;
    public UILabel l_Conditon;
    /// <summary>
    /// Kept from the last SetData so that ShutRedPoint can query the same skill later.
    /// </summary>
    public int Id;
    public int Lv;

    void Start()
    {
    }
    void Update()
    {
    }

    public void ShutRedPoint()
    {
        SoulWeakenWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp);
        // Passes Lv + 1, where SetData passes the stored level as it is.
        s_RedPoint.gameObject.SetActive(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.SkillCheackRedPointBySkillId(win.cur_Select_Btn.curState, Id,  Lv + 1));
    }

    /// <summary>
    /// The plain form always shows "LV.1" with a white icon and leaves Id, Lv and the red point
    /// untouched.
    /// </summary>
    public void SetData(int _id)
    {
        table_skill tableSkill = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(_id);
        l_Name.text = tableSkill.skill_name_i18n;
        l_Conditon.text = "LV.1";
        s_Icon.color = Color.white;
        s_Icon.spriteName = tableSkill.skill_icon;
    }

    public void SetData(int _id,int _lv)
    {
        Id = _id;
        Lv = _lv;
        table_skill tableSkill = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(_id);
        l_Name.text = tableSkill.skill_name_i18n;
        SoulWeakenWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<SoulWeakenWindow>(HKUIDefine.WindowType.TrunedWindowTemp);
        // A skill id missing from m_spellData is treated as not yet learned. Its unlock level is
        // found in the level row keyed by selected state * 1000 + unlock_level, so state 2 with
        // unlock level 15 reads row 2015. The condition text takes the first two characters of
        // that row's second '#'-part of the name, and the icon is tinted black.
        if(!HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellData.ContainsKey(_id))
        {
            List<table_turned_level> listTurnedLv = new List<table_turned_level>();
            table_turned_level jsonTurnedLevel = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetTurnedData((int)win.cur_Select_Btn.curState * 1000 + tableSkill.unlock_level);
            string[] strInfo = jsonTurnedLevel.name_i18n.Split('#');
            l_Conditon.text = HKI18ColorsExtensions.ToRedColor(string.Format("{0} Unlock", strInfo[1].Substring(0, 2)));
            s_Icon.color = new Color(0, 0, 0);
            s_Icon.spriteName = tableSkill.skill_icon;
        }
        else
        {
            l_Conditon.text = "LV." + _lv;
            s_Icon.color = Color.white;
            s_Icon.spriteName = tableSkill.skill_icon;
        }
        s_RedPoint.gameObject.SetActive(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.TurnedData.SkillCheackRedPointBySkillId(win.cur_Select_Btn.curState, _id, _lv));
    }

    /// <summary>
    /// Hides the name, the condition and the red point, so only the icon stays visible. Both
    /// branches set the same text and icon, so learned and unlearned skills look alike here.
    /// </summary>
    public void SetData(int _id, int _lv,int style)
    {
        l_Name.gameObject.SetActive(false);

        l_Conditon.gameObject.SetActive(false);

        s_RedPoint.gameObject.SetActive(false);

        Id = _id;
        Lv = _lv;
        table_skill tableSkill = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(_id);
        l_Name.text = tableSkill.skill_name_i18n;
        if (!HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellData.ContainsKey(_id))
        {
            l_Conditon.text = "LV." + _lv;
            s_Icon.spriteName = tableSkill.skill_icon;
        }
        else
        {
            l_Conditon.text = "LV." + _lv;
            s_Icon.spriteName = tableSkill.skill_icon;
        }
    }
}
