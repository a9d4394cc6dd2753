/*
 * Drives a mercenary skill detail panel with two modes: an owned-skill view that shows current and
 * next level effects with an upgrade button, and an unowned view that offers item 3403 to unlock
 * the skill. SetData or SetDataForUpGrade must run before any click, because they store the
 * mercenary id, skill id, skill row and mercenary data that OnBtnClick reads to send upgrade or
 * reel requests. SetMercenHunData fills the same owned view with no mercenary context and hides
 * the upgrade and stone parts. SetSkillLevel and SetExpendNum refresh the next-level block and
 * item counts from the managers.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKMercenSkill : MonoBehaviour
{
    public UILabel m_LabelName;
    public UILabel m_LabelDesc;

    public GameObject m_ShowByGetSkill;
    public UILabel m_currentLevel;
    public UILabel m_nextLevel;
    public UILabel m_currentLevelDes;
    public UILabel m_nextLevelDes;
    public UILabel m_costLabel;
    public UIButton m_btnUpGrade;
    public HKUIShowItemFromButton itemFromButton;
    public UILabel labelSkillStone;

    public GameObject upgradeGO;
    public GameObject skillStoneObj;

    public GameObject m_ShowByNoSkill;
    public UILabel labelReelTitle;
    public UILabel m_ReelLabel;
    public UISprite spriteReelIcon;
    public UIButton m_btnReel;
    public UILabel labelNoSkillDes;

    public GameObject m_btnClose;

    /// <summary>
    /// Id of the shown skill row. It is used as the spell id both for the next-level lookup and in
    /// upgrade and reel requests.
    /// </summary>
    [HideInInspector]
    public int currId;

    private int mercenId;
    private table_mercen_skill currmodel;

    void Awake()
    {
        // Both buttons share one handler, which tells them apart through UIButton.current.
        EventDelegate.Add(m_btnUpGrade.onClick, OnBtnClick);
        EventDelegate.Add(m_btnReel.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        // NGUI sets UIButton.current only while a click is being dispatched, so it is read at
        // entry.
        UIButton btn = UIButton.current;
        if (btn == m_btnUpGrade)
        {
            // When the upgrade module is closed, the click is dropped without any message.
            if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenSkillUpgrade))
            {
                return;
            }
            // The skill level must stay below the mercenary's level. For example, a Lv.5 skill on
            // a level-5 mercenary is refused with a tip and no request is sent.
            if (currmodel.skill_level >= currMercenData.level)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Skill level cannot exceed merc skill");
                return;
            }
            HKRequestManager.getInstance().MercenUpdateSpell(mercenId, currId, 0);
        }
        else if(btn == m_btnReel)
        {
            // Without at least one item 3403 in the bag, event 1153 is broadcast with the item id,
            // count 1 and the mercenary window type, and no request is sent.
            HKItemDataL haveItem = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBagItemByModelId(3403);
            if (haveItem == null||haveItem.num <= 0)
            {
				object[] _parms = new object[] { 3403,1, HKUIDefine.WindowType.MercenWindow };
                HKEventSystem.getInstance().broadcastEvent(1153, _parms);
                return;
            }
            HKRequestManager.getInstance().MercenReel(mercenId, haveItem.itemModelId, currId);
        }
    }

    void Start()
    {
       labelNoSkillDes.text = "Mercenary can unlock skill by reaching {0}-star or using Savvy Scroll";
        // Ties the tooltip button to item 3401, whose owned count SetExpendNum shows in
        // labelSkillStone.
        itemFromButton.ItemId = 3401;
    }

    private HKMercenBaseData currMercenData;

    public void SetDataForUpGrade(int _mercenId, int _tempSpellId,int _tempSpellLevel, HKMercenBaseData currData)
    {
        HKAudio.Play("Sound_UI_Fx_SpriteUpgrade", 1);
        // Loads the row for the given spell id and level, then shows it in owned mode.
        table_mercen_skill tempmodel = DataBaseManager<HKMercenSpellManager, table_mercen_skill>.GetInstance().GetMercenSpellModel(_tempSpellId, _tempSpellLevel);
        SetData(_mercenId, tempmodel, true, currData);
    }

    public void SetData(int _mercenId, table_mercen_skill model,bool isGetSkill,HKMercenBaseData currData)
    {
        // Turns the stone counter back on after SetMercenHunData has hidden it.
        skillStoneObj.SetActive(true);
        mercenId = _mercenId;
        currId = model.id;
        currmodel = model;
        currMercenData = currData;
        m_LabelName.text = string.Format("[C6E8EF]{0}[-]", model.skill_name_i18n);
        m_LabelDesc.text = "[5F7379]" + model.des_i18n;

        // Only one of the two sections is visible at a time, chosen by isGetSkill.
        m_ShowByGetSkill.gameObject.SetActive(isGetSkill);
        m_ShowByNoSkill.gameObject.SetActive(!isGetSkill);
        if (isGetSkill)
        {
            m_currentLevel.text = "[5F7477]Lv.[C6E7EC]" + model.skill_level;
            m_currentLevelDes.text = "[5B7276]" + model.effect_i18n + "[-]";

            SetSkillLevel(currData);
        }
        else
        {
            SetExpendNum();
            HKUIShowItemFromButton showFromButton = spriteReelIcon.GetComponent<HKUIShowItemFromButton>();
            showFromButton.ItemId = 3403;
            table_item_model itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(3403);
            HKIconManager.SetImage(spriteReelIcon, HKAtlasDefine.ITEM_ICON_N, itemModel.icon);
            labelReelTitle.text = itemModel.name_i18n;
        }
    }

    public void SetExpendNum()
    {
        int haveNum = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(3403);
        // Renders as required over owned, for example "1/0". The required part switches colour
        // when fewer than one item is owned.
        m_ReelLabel.text = string.Format("[{2}]{0}[-][2fdcd6]/[-][C7E8ED]{1}[-]", 1, haveNum, (haveNum < 1 ? "FF0000" : "C7E8ED"));

        labelSkillStone.text = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(3401).ToString();
    }

    public 	void SetMercenHunData(table_mercen_skill model)
	{
        // Display-only mode keeps no mercenary id or data, so the stone and upgrade parts stay
        // hidden.
        skillStoneObj.SetActive(false);
        upgradeGO.SetActive(false);
        mercenId = 0;
        currId = model.id;
        currmodel = model;
        currMercenData = null;
        m_LabelName.text = string.Format("[C6E8EF]{0}[-]", model.skill_name_i18n);
        m_LabelDesc.text = "[5F7379]" + model.des_i18n;

        m_ShowByGetSkill.gameObject.SetActive(true);
        m_ShowByNoSkill.gameObject.SetActive(false);
        m_currentLevel.text = "[5F7477]Lv.[C6E7EC]" + model.skill_level;
        m_currentLevelDes.text = "[5B7276]" + model.effect_i18n + "[-]";

        // A null row for skill_level + 1 means the skill is at max level. For example, a Lv.10
        // skill with no Lv.11 row shows the max-level text instead.
        table_mercen_skill nextModel = DataBaseManager<HKMercenSpellManager, table_mercen_skill>.GetInstance().GetMercenSpellModel(currId, currmodel.skill_level + 1);
        if (nextModel != null)
        {
            m_nextLevel.gameObject.SetActive(true);
            m_nextLevel.text = "[5F7477]Lv.[C6E7EC]" + nextModel.skill_level;
            m_nextLevelDes.text = "[5B7276]" + nextModel.effect_i18n + "[-]";
        }
        else
        {
            m_nextLevel.gameObject.SetActive(false);
            m_nextLevelDes.text = "[5B7276]Next level: Max level reached[-]";
        }
	}

    /// <summary>
    /// Also refreshes the item counts. upgradeGO is shown only when a next-level row exists, so the
    /// upgrade section disappears at max level.
    /// </summary>
    public void SetSkillLevel(HKMercenBaseData currData)
    {
        SetExpendNum();
        table_mercen_skill nextModel = DataBaseManager<HKMercenSpellManager, table_mercen_skill>.GetInstance().GetMercenSpellModel(currId, currmodel.skill_level + 1);
        if (nextModel != null)
        {
            upgradeGO.SetActive(true);
            m_nextLevel.gameObject.SetActive(true);
            m_nextLevel.text = "[5F7477]Lv.[C6E7EC]" + nextModel.skill_level;
            m_nextLevelDes.text = "[5B7276]" + nextModel.effect_i18n + "[-]";
        }
        else
        {
            m_nextLevel.gameObject.SetActive(false);
            upgradeGO.SetActive(false);
            m_nextLevelDes.text = "[5B7276]Next level: Max level reached[-]";
        }
    }
}
