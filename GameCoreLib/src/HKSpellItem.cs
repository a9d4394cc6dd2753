//================================================
//功能：技能图鉴预览界面的技能Item
//日期：2015-11-24
//================================================

using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKSpellItem : MonoBehaviour
{
    public UISprite m_iconSprite;
    public UISprite m_canUpgradeSprite;
    public UILabel m_levelLabel;
    public UILabel m_nameLabel;

    /// <summary>
    /// Stays -1 until InitWithItem runs. m_level is set only when the server holds data for the
    /// spell; otherwise it keeps its earlier value.
    /// </summary>
    public int m_spellId = -1;
    public int m_level = -1;
    private List<string> m_inlayInfoDes = new List<string>()
    {
        "[5E7479]" + HKI18NDefine.Translate_25+ "[-][C7E8EF]A1[-]", 
        "[5E7479]" + HKI18NDefine.Translate_25+ "[-][C7E8EF]B1[-]",
        "[5E7479]" + HKI18NDefine.Translate_25+ "[-][C7E8EF]C1[-]", 
        "[5E7479]" + HKI18NDefine.Translate_25+ "[-][C7E8EF]A2[-]", 
        "[5E7479]" + HKI18NDefine.Translate_25+ "[-][C7E8EF]B2[-]", 
        "[5E7479]" + HKI18NDefine.Translate_25+ "[-][C7E8EF]C2[-]"
    };
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitWithItem(int _spellId)
    {
        m_spellId = _spellId;
        var spelldata = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(m_spellId);
        // A name with exactly one '-' shows only the part after it, e.g. 'A-B' shows 'B'. A name
        // with no dash or more than one dash is shown whole.
        var language = spelldata.skill_name_i18n.Split('-');
        var content = string.Empty;
        if (language.Length == 2)
        {
            content = language[1];
        }
        else
        {
            content = spelldata.skill_name_i18n;
        }
        m_nameLabel.text = string.Format("[E9E5B9FF]{0}[-]", content);
        HKIconManager.SetImage(m_iconSprite, HKAtlasDefine.SKILL_ICON_New, spelldata.skill_icon);
        var skillData = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellData;
        // A spell missing from the server's spell data is shown locked; a spell that is present
        // shows its server level.
        if (!skillData.ContainsKey(m_spellId))
        {
            HKDebug.Log("服务器没有此数据" + m_spellId);
            SetGameobjectEnable(false);
        }
        else
        {
            var data = skillData[m_spellId];
            m_level = data.level;
            SetGameobjectEnable(true);
        }
    }

    /// <summary>
    /// 显示是否可以装配升级
    /// </summary>
    public void ShowCanOperationFalg()
    {
        var canUpgrade = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().TodoWithSpellItem(m_spellId);
        var canInlay = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().TodoWithInlaySpellItem(m_spellId);
        // The badge shows when the spell can be upgraded or assigned.
        var isShow = canUpgrade || canInlay;
        m_canUpgradeSprite.gameObject.SetActive(isShow);
    }

    /// <summary>
    /// 设置控件是否可用
    /// </summary>
    /// <param name="_unlock">If set to <c>true</c> unlock.</param>
    private void SetGameobjectEnable(bool _unlock)
    {
        var spell = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(m_spellId);
        // Locked spells show their unlock level and a tinted icon. Unlocked spells, and spells
        // missing from the table, show m_level with a plain icon. The badge is refreshed in every
        // case.
        if (spell != null && !_unlock)
        {
            m_levelLabel.text = "[C7E9EFFF]" + spell.unlock_level + "Lv. Unlock";//Lv.解锁
            m_iconSprite.color = new Color(0, 255, 255);
        }
        else
        {
            m_levelLabel.text = string.Format("[C7E9EFFF]Lv.{0}[-]", m_level);
            m_iconSprite.color = new Color(255, 255, 255);
        }
        ShowCanOperationFalg();
    }
}
