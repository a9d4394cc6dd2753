/*
 * Renders one mercenary skill slot: icon, name, level text and lock state, for a skill either
 * owned at a given level or shown locked from its level-1 row. The row kept in currSpellModel is
 * what GetCurrSpellModel returns. The isGetSkill field set here decides whether ShowTips can show
 * its tip sprite.
 */
using UnityEngine;
using XLua;

[Hotfix]
public partial class HKMercenSkillItem : MonoBehaviour
{
    public UISprite m_Icon;
    public UILabel m_NameLabel;
    public UILabel m_Lv;
    public UISprite m_lockSprite;
    public UISprite spriteTips;

    /// <summary>
    /// Set to true by SetData for owned skills and reset by Clear. ShowTips reads this field, not
    /// its own parameter.
    /// </summary>
    [HideInInspector]
    public bool isGetSkill;
    private table_mercen_skill currSpellModelValue;
    private table_mercen_skill currSpellModel { get { return currSpellModelValue; } set { currSpellModelValue = value; } }

    void Start()
    {
    }

    void Update()
    {

    }

    public void SetData(int _spellId,int _spellLevel,bool _isGetSkill,bool showLevel=true)
    {
        if (!_isGetSkill)
        {
			// Locked skills always take their name and icon from the level-1 row.
			currSpellModel = DataBaseManager<HKMercenSpellManager,table_mercen_skill>.GetInstance().GetMercenSpellModel(_spellId,1);
			SetName(currSpellModel.skill_name_i18n);
			HKIconManager.SetImage(m_Icon, HKAtlasDefine.SKILL_ICON_New, currSpellModel.skill_icon);

			Clear();
		}
		else
		{
			currSpellModel = DataBaseManager<HKMercenSpellManager,table_mercen_skill>.GetInstance().GetMercenSpellModel(_spellId,_spellLevel);
			isGetSkill = true;
			m_lockSprite.gameObject.SetActive(false);
			SetName(currSpellModel.skill_name_i18n);
			m_Lv.text = "[7eabd8]Lv.[c7e8ef]" + _spellLevel;
			m_Lv.gameObject.SetActive (showLevel);
            // Resets the tint that Clear applies.
            m_Icon.color = new Color(1f, 1f, 1f);
            HKIconManager.SetImage(m_Icon, HKAtlasDefine.SKILL_ICON_New, currSpellModel.skill_icon);
        }
    }

    public void Clear()
    {		
        // Zeroes the red channel to tint the locked icon.
        m_Icon.color = new Color(0, 1, 1);
        m_Lv.text = string.Empty;
        m_lockSprite.gameObject.SetActive(true);		
		isGetSkill = false;
    }

    private void SetName(string _name)
    {
        // Names of two characters or fewer get two spaces after the first character, so "AB"
        // becomes "A  B".
        if (_name.Length > 2)
        {
            m_NameLabel.text = _name;
        }
        else
        {
            m_NameLabel.text = _name.Substring(0, 1) + "  " + _name.Substring(1);
        }
    }

    public void ShowTips(bool _isGetSkill, HKMercenBaseData currData,int _spellId,int _spellLevel)
    {
        if (!isGetSkill)
        {
            spriteTips.gameObject.SetActive(false);
            return;
        }
        // HKMercenRedManager decides whether the tip shows, based on this mercenary's data and the
        // spell id.
        spriteTips.gameObject.SetActive(HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance().MercenSkillSingleSkillTip(currData, _spellId));
    }

	public table_mercen_skill GetCurrSpellModel()
	{
		return currSpellModel;
	}

    public void SetCurrSpellModel(table_mercen_skill _data)
    {
        currSpellModel = _data;
    }
}
