/*
 * Fills a spell entry with the spell's localized name and icon, looked up by id in the skill
 * table; the name label is optional and is skipped when unassigned.
 */
using XLua;
using UnityEngine;

[Hotfix]
public class HKNewUnlockSpellItem : MonoBehaviour {

    public UISprite m_iconSprite;
    public UILabel m_nameLabel;

    public void InitWithItem(int _spellId)
    {
        var gg = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellDataById(_spellId);
        if (m_nameLabel != null)
        {
            m_nameLabel.text = gg.skill_name_i18n;
        }
        HKIconManager.SetImage(m_iconSprite, HKAtlasDefine.SKILL_ICON_New, gg.skill_icon);
    }
}
