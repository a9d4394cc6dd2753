/*
 * Drives the active-skill panel: it builds one clickable item per skill id from HKSpellNetData's
 * active list under a grid, picks a default selection, and fills the right-hand labels from the
 * skill and skill-upgrade tables. GetSpellId is the central redraw. Clicks, OnEnable and the
 * public refresh methods all funnel into it, and it sets the shared selection state
 * (m_selectSpellObject, m_currentSpellId). The upgrade, inlay, property and red-point handlers
 * then read that state. Awake wires the handlers once. OnEnable resets state, rebuilds the items
 * and then selects, and OnDisable clears the selected id so the next opening chooses afresh.
 * Upgrade, clear and recommend only check local conditions and send requests through
 * HKRequestManager.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// XLua's Hotfix attribute lets Lua patches replace this class's methods at run time.
/// </summary>
[Hotfix]
[AddComponentMenu("")]
public class HKSpellLayer : MonoBehaviour, HKGuideCommpant
{
	#region UI的物体对象
	public GameObject m_upgradeButtton = null;//升级按钮
	/// <summary>
	/// Shares UpgradeSpell with the plain button; the handler tells them apart only by this
	/// object's name, which must be Button_AutoUpgrade for the auto flag to be sent.
	/// </summary>
	public GameObject m_autoUpgradeButtton = null;//自动升级按钮

	public UIButton m_inlaySpellButton = null;//镶嵌技能打开按钮
	public UIButton m_clearButton = null; //清空按钮
	public UIButton m_recommendButton = null; //推荐按钮
	public UIButton m_closeFightButtonLayerButton = null;//关闭包含技能图标的窗口按钮

	/// <summary>
	/// Items are parented here and laid out by its UIGrid, so the object must carry a UIGrid
	/// component.
	/// </summary>
	public GameObject m_grid = null;//技能Item的父节点层

	public UILabel m_nameLabel = null;//当前选中技能名字
	public UILabel m_currentLevel = null;//当前技能等级
	public UILabel m_nameTips = null;//当前选中技能，拼音提示

	public UILabel m_disLabel = null;//技能描述
	public UILabel m_upgradeItemNumLabel = null;//升级所需技能点数量
	public UILabel m_coinNumLabel = null;//升级所需金币数量
	public UILabel m_coolingTime = null;//冷却时间

	public UILabel m_requireLvLabel = null;//解锁技能需求等级

	//当前等级技能信息
	public UILabel m_currentLevelTitle = null;
	public UILabel m_nextLevelTitle = null;

	//技能加成属性
	public UILabel m_propertyLabel1 = null;
	public UILabel m_propertyLabel2 = null;

	/// <summary>
	/// Moved to the clicked item's world position on each selection and hidden on enable until
	/// something is selected.
	/// </summary>
	public UISprite m_selectFlagSprite = null;

	public UISprite m_upgradeButtonSprite = null;
	public UILabel m_currentLevelDes = null;
	public UILabel m_nextLevelDes = null;
	public UISprite m_upgradeBackGround = null;
	public UISprite m_upgradeItemSprite = null;

	//镶嵌技能界面
	public HKInlaySpellLayer m_fightButtonLayer = null;

	
	public GameObject m_upgradeObject = null;
	public GameObject m_propertyDes = null;

	/// <summary>
	/// Stopped through PlayUIEffect(m_effect, false) on disable and when the skill-point count
	/// drops between refreshes.
	/// </summary>
	public ParticleSystem m_effect = null ;
	public HKSpellPropertyLayer m_propertyListLayer = null;
	public GameObject m_propertyDesButton = null;
    public UISprite m_backGroundSprite = null;

	public HKSpellItemLook m_spellItemLook = null;

    //战斗力变化相关
    public UILabel m_powerValueLabel = null;

	#endregion 

	#region 数据

	/// <summary>
	/// Set by GetSpellId. RefreshItemNum and UpgradeSpell dereference it, so they assume a
	/// selection has already been made.
	/// </summary>
	private GameObject m_selectSpellObject = null;//选中的技能物体
    /// <summary>
    /// Baseline skill-point count for the open panel; -1 means not yet recorded, and both OnEnable
    /// and OnDisable put it back to -1.
    /// </summary>
    private int m_haveMaterialNum = -1;//当前拥有材料的数量

	/// <summary>
	/// Keyed by skill id. A destroyed item's entry compares equal to null under Unity's overloaded
	/// ==, which CreateSkillItems checks before reuse.
	/// </summary>
	public Dictionary<int,HKSpellItem> m_spellItemDic = new Dictionary<int, HKSpellItem>();//技能对象数据集合
	/// <summary>
	/// -1 means nothing is selected. GetCanUpgradeOfSpellId prefers this id, and
	/// ShowFightButtonLayer needs it above zero.
	/// </summary>
	private int m_currentSpellId = -1;//当前选中技能

	private Dictionary<int,Vector3> m_itemPositionV3 = new Dictionary<int, Vector3>()
	{
		{0,new Vector3(0.0f,-139.6f,0.0f)},
		{1,new Vector3(146.6f,-47.2f,0.0f)},
		{2,new Vector3(297.6f,-139.6f,0.0f)},
		{3,new Vector3(297.6f,-313f,0.0f)},
		{4,new Vector3(146.6f,-390.4f,0.0f)},
		{5,new Vector3(0.0f,-309.2f,0.0f)}		
	};

	#endregion

	#region mono回调函数
	void Awake()
	{
		// += adds to the listener; Awake runs once per object, so each handler is attached only
		// once.
		UIEventListener.Get(m_upgradeButtton).onClick += UpgradeSpell;//技能升级
		UIEventListener.Get(m_autoUpgradeButtton).onClick += UpgradeSpell;//技能升级
		EventDelegate.Add(m_inlaySpellButton.onClick, ShowFightButtonLayer);//打开镶嵌技能界面
		EventDelegate.Add(m_closeFightButtonLayerButton.onClick, CloseFightButtonLayer);//关闭镶嵌技能界面
		EventDelegate.Add(m_clearButton.onClick, ClearInlaySpell);//清空技能
		EventDelegate.Add(m_recommendButton.onClick, RecommendSpell);//推荐技能

		// Plain assignment replaces any earlier click handler on these objects, unlike the += used
		// for the upgrade buttons.
		UIEventListener.Get(m_propertyLabel1.gameObject).onClick = ClickPropertyItem;//点击属性信息，打开属性详情界面
		UIEventListener.Get(m_propertyLabel2.gameObject).onClick = ClickPropertyItem;//点击属性信息，打开属性详情界面
		UIEventListener.Get(m_propertyDesButton).onClick = ClickPropertyItem;//点击属性图标，打开属性详情界面

		UIEventListener.Get(m_upgradeItemSprite.gameObject).onClick = ClickMaterialItem;//点击升级需要的物品
	}

    /// <summary>
    /// Registers under the class's full name, the same string GetInstanceName returns.
    /// </summary>
    void Start()
    {
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName);
    }


	/// <summary>
	/// Order matters: CreateSkillItems must fill m_spellItemDic before CurrentSelectedSpell indexes
	/// it by id, or the dictionary lookup throws KeyNotFoundException.
	/// </summary>
	void OnEnable()
	{
        // Alpha is 1/255 while the panel is enabled; OnDisable restores it to full opacity.
        m_backGroundSprite.color = new Color(1.0f, 1.0f, 1.0f, 1.0f/255.0f);
        m_haveMaterialNum = -1;
		
        bool isOpen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ZhuDongSkillInlay, false);
    
        m_fightButtonLayer.gameObject.SetActive(false);
        m_selectFlagSprite.gameObject.SetActive(false);

        CreateSkillItems();	

		if (HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellItemList.Count==0)
		{
			HKDebug.Log("m_spellItemList.Count = " + HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellItemList.Count);
		}

        // Only this key is logged; the selection actually shown is chosen by CurrentSelectedSpell
        // below.
        KeyValuePair<int, HKSpellItemData> temp = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellItemList[0];
		HKDebug.LogBlue("默认选中技能为 "+temp.Key);

        CurrentSelectedSpell();
	}

	void OnDisable()
	{
        // Clearing the id here means a reopened panel no longer favours the previous skill in
        // GetCanUpgradeOfSpellId, while m_selectSpellObject is kept.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_effect, false);
        m_haveMaterialNum = -1;
        m_backGroundSprite.color = new Color(1.0f, 1.0f, 1.0f,  1.0f);
        m_currentSpellId = -1;
    }

	#endregion 


	#region 升级技能接口需要的操作

	//升级技能
    private void UpgradeSpell(GameObject _buttonObject)
    {
        // Checks run in a fixed order and the first failure returns without a request: module
        // open, a selection, a next-level row, hero level, skill points (opens the skill-point
        // purchase prompt), then gold (opens an item info window). For example, a row with
        // study_level 30 and a hero at level 25 sends "Lv.30" as a role message and stops.
        HKAudioCommon.playSelected();
        //检查 是否可以升级技能
       bool isOpen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ZhuDongSkillUpgrade, true);
        if (!isOpen)
        {
            return;
        }
        
        if (m_currentSpellId < 0)
		{
			return ;
		}

		HKDebug.Log("升级UpgradeSpell id = "+m_currentSpellId);

		HKSpellItem tempItem = m_selectSpellObject.GetComponent<HKSpellItem>();
		if (tempItem == null)
			return;
        //得到可以根据技能id和等级精确查找改技能升级信息
		table_skill_upgrade tempSpell = DataBaseManager<HKSkillUpgradeDataManager,table_skill_upgrade>.GetInstance().GetKHkSkillUpgradeInfoById(tempItem.m_spellId, tempItem.m_level + 1);

		// No row for level + 1 means the skill is at its highest configured level, so nothing is
		// sent.
		if (tempSpell == null)
		{
            return;
		}

        //验证等级和物品是否满足
        int currentLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;

        if (tempSpell.study_level > currentLevel)
        {
            string strTips = string.Format("Unable to upgrade! Character required to reach Lv.{0}", tempSpell.study_level);//等级未达到{0}级不可升级
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(strTips, 0);
            return ;
        }

        int skillPoint = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.skillPoint;
        if (skillPoint < tempSpell.study_skill_point)
        {
            CommonTools.DiamonBuyTimeOpen(HKBuySpConfirmUI.styleTypeDefine.SkillPoint);
            return;
        }

        int currentCoin = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
        if (currentCoin < tempSpell.study_mondy)
        {
            CommonTools.ShowItemInfoWindow(1311);    //金币材料不足
            return;
        }
		//判断当前物体是否是自动升级，是的话，自动升级开关值为真
		bool autoUpStatus = _buttonObject.name == "Button_AutoUpgrade" ? true : false ;
		// The request uses m_currentSpellId, which GetSpellId sets from the same item that
		// m_selectSpellObject points to.
		HKRequestManager.getInstance().SkillUpgrade(m_currentSpellId,autoUpStatus);
    }

	#endregion 


	#region 显示镶嵌技能界面

	private void ShowFightButtonLayer()
	{  
		// Both -1 (nothing selected) and 0 (set by GetSpellId for a locked skill) keep the inlay
		// layer closed.
		if(m_currentSpellId > 0)
		{
			m_fightButtonLayer.m_currentSpellId = m_currentSpellId;
        	m_fightButtonLayer.gameObject.SetActive(true);
		}
	}

	private void CloseFightButtonLayer()
	{
		m_fightButtonLayer.gameObject.SetActive(false);
        bool isOpen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ZhuDongSkillInlay, false);
    
	}

	#endregion 

	#region 构建技能Item
    /// <summary>
    /// Syncs items with the active-skill list: an existing live item is re-initialised, a destroyed
    /// one is dropped and recreated, and a missing one is created. Ids present in the dictionary
    /// but absent from the list are left as they are. After the loop, the grid is repositioned, the
    /// inlay layer's key map is updated, and the upgrade-button tips are refreshed.
    /// </summary>
    public void CreateSkillItems()
    { 
		List<int> tempList = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_zhudongSpellList;
		for (int i=0;i<tempList.Count;i++)
		{
			int skillId = tempList[i];
			HKSpellItem tempItemObject;

            if (m_spellItemDic.TryGetValue(skillId, out tempItemObject))
			{
                //这里加了容错，防止spellid相同但每次itemObject对应的技能都不同的情况，会出现destory后，Dictionary没有remove对应键
                if (tempItemObject == null)
                {
                    m_spellItemDic.Remove(skillId);
                    CreateSpellItemObject(skillId, i);
                }
                else
                {
                    // The dictionary value is already the HKSpellItem; GetComponent returns that
                    // same component.
                    m_spellItemDic[skillId].GetComponent<HKSpellItem>().InitWithItem(skillId);
                }
            }                
			else 
			{               
                CreateSpellItemObject(skillId, i);
			}
		}
        m_grid.GetComponent<UIGrid>().Reposition();
        m_fightButtonLayer.UpdateKeyMap();
        UpgradeRedPoint();
    }    

    /// <summary>
    /// Called only after TryGetValue has failed or the stale key has been removed, so the Add at
    /// the end never meets a duplicate key.
    /// </summary>
    private void CreateSpellItemObject(int _spellId,int _index)
    {
		GameObject resultObject = (HKResLoad.GetInstance().Load("SpellItem", true, AssetBundleType.Prefab, "HKUI/Prefab/Spell", false) as GameObject);
		resultObject.transform.parent = m_grid.transform;
		resultObject.transform.localScale = Vector3.one;
		// Zero position and unit scale leave placement to UIGrid.Reposition in CreateSkillItems.
		resultObject.transform.localPosition = Vector3.zero;

        HKSpellItem resultItem = resultObject.GetComponent<HKSpellItem>();

		UIEventListener.Get(resultObject).onClick += GetSpellId;
        
        resultItem.InitWithItem(_spellId);
		// The name records list position as 100 + index, so index 1 gives "101"; reused items keep
		// the name they were created with.
		resultItem.name = (100+_index).ToString();
        m_spellItemDic.Add(_spellId, resultItem);
    }

	#endregion 

	#region 点击技能Item,展示相应技能信息
	/// <summary>
	/// Each click stores the clicked item as the selection and rewrites every info label from two
	/// table rows: the skill row and the upgrade row for the current level. Level 0 is shown as
	/// locked with the required unlock level. Higher levels show current and next effects, and the
	/// next-level row decides costs, button text or the max-level message.
	/// </summary>
	private void GetSpellId(GameObject _gameObject)
	{
        HKAudioCommon.playSelected();

        m_selectSpellObject = _gameObject;

		HKSpellItem tempItem = m_selectSpellObject.GetComponent<HKSpellItem>();
		m_currentSpellId = tempItem.m_spellId;

		// For a locked skill this fetches the level-0 row, whose description is still shown in
		// m_disLabel.
		table_skill_upgrade tempInfoSpellItem = DataBaseManager<HKSkillUpgradeDataManager,table_skill_upgrade>.GetInstance().GetKHkSkillUpgradeInfoById(tempItem.m_spellId,tempItem.m_level);//得到当前选中技能信息
		table_skill tempSpell = DataBaseManager<HKSpellDataManager,table_skill>.GetInstance().GetSpellDataById(m_currentSpellId);

        if (tempItem.m_level == 0)
        {
            m_nameLabel.text = string.Format("[e9e5b9]{0}[-]", tempSpell.skill_name_i18n);
            m_currentLevel.text = string.Format("[4a5c87]{0}", "Locked");
        }
        else 
        {
            m_nameLabel.text = string.Format("[e9e5b9]{0}[-]", tempSpell.skill_name_i18n);
            m_currentLevel.text = "[C7E9EFFF]Lv." + tempItem.m_level;
        }
        
		m_nameTips.text = "[4A5C87FF]["+tempSpell.tips_i18n+"]";

		m_disLabel.text = "[99ade5]"+tempInfoSpellItem.skill_des_i18n;

		// A cool_time of 12 renders as "[28e299]12sec[-]" followed by Translate_26.
		string cdTime = string.Format("[28e299]{0}[-]{1}", tempSpell.cool_time+"sec", HKI18NDefine.Translate_26);
		m_coolingTime.text = cdTime;

        m_selectFlagSprite.gameObject.SetActive(true);
		// World position is copied so the marker lines up with the item whatever its parent.
		m_selectFlagSprite.transform.position = m_selectSpellObject.transform.position;
		m_selectFlagSprite.transform.localScale = Vector3.one;
        UpgradeRedPoint();
        
        if (tempItem.m_level > 0)
        {
            m_requireLvLabel.text = string.Empty;
            m_upgradeButtton.gameObject.SetActive(true);

            bool isOpen =  HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ZhuDongSkillInlay, false);

            m_upgradeObject.SetActive(true);
            m_propertyDes.SetActive(true);

            // The effect text is expected as two parts joined by '#', for example "A#B" gives A
            // and B; without a '#' the index 1 access throws.
            string[] tempStrQian = tempInfoSpellItem.effect_i18n.Split('#');
            m_currentLevelDes.text = string.Format("[99ade5]{0} {1}\n{2} +{3}[-]", HKI18NDefine.Translate_132, tempStrQian[0], HKI18NDefine.Translate_133, tempStrQian[1]);
            m_currentLevelTitle.text = "[C7E9EFFF]Lv." + tempItem.m_level + "[-]";
			table_skill_upgrade tempUpgradeSpellData = DataBaseManager<HKSkillUpgradeDataManager,table_skill_upgrade>.GetInstance().GetKHkSkillUpgradeInfoById(tempItem.m_spellId,tempItem.m_level+1);

			if (tempUpgradeSpellData!=null)
			{
				// Reads m_selectSpellObject, which was assigned at the top of this method, so the
				// cost labels describe this item.
				RefreshItemNum();
				m_upgradeButtton.SetActive(true);
				UILabel itemlabel = m_upgradeButtton.GetComponentInChildren<UILabel>();
				if (itemlabel !=null)
				{
					// A stage flag on the next-level row switches the button text from "Upgrade"
					// to Translate_30.
					itemlabel.text = tempUpgradeSpellData.stage == false? "Upgrade" : HKI18NDefine.Translate_30;
				}

				string[] tempStrHou = tempUpgradeSpellData.effect_i18n.Split('#');
				m_nextLevelDes.text = string.Format("[99ade5]{0}[-][1ecd9b] {1}[-]\n[99ade5]{2}[-][1ecd9b] +{3}[-]", HKI18NDefine.Translate_132, tempStrHou[0], HKI18NDefine.Translate_133, tempStrHou[1]);
				m_nextLevelTitle.text = "[C7E9EFFF]Lv." + (tempItem.m_level+1) + "[-]";
			}else
			{
				// Only the plain upgrade button is hidden at max level, and RefreshItemNum is not
				// called, so the cost labels keep their earlier text.
				m_upgradeButtton.SetActive(false);
                m_nextLevelDes.text = "[99ade5][5B7276]Next level: Max level reached[-]";
				m_nextLevelTitle.text = "[C7E9EFFF]Lv." + tempItem.m_level + "[-]";
			}
        }
        else
        {
            table_skill skillItemData = DataBaseManager<HKSpellDataManager,table_skill>.GetInstance().GetSpellDataById(m_currentSpellId);
            // Translate_31 is used as a format string with the skill's unlock_level as {0}.
            m_requireLvLabel.text = "[99ade5]" + string.Format(HKI18NDefine.Translate_31,skillItemData.unlock_level);
            m_upgradeButtton.gameObject.SetActive(false);

            m_upgradeObject.SetActive(false);
            m_propertyDes.SetActive(false);
        }

        if (tempItem.m_level > 0)
		{
			m_fightButtonLayer.m_currentSpellId = m_currentSpellId;
			m_fightButtonLayer.RefreshSpellDes();
		}
		else 
		{
			// Zero marks the inlay layer as having no usable skill, which ShowFightButtonLayer
			// then refuses to open.
			m_fightButtonLayer.m_currentSpellId = 0;
            m_fightButtonLayer.gameObject.SetActive(false);
            bool isOpen =  HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ZhuDongSkillInlay, false);
		}

        //播放当前技能内容
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.2f, () => 
        {
            // The lambda captured tempItem, so after 0.2 seconds this skill's action plays even if
            // another item was clicked in between.
            m_spellItemLook.PlaySpellAction(tempItem.m_spellId);
        });
        
        ShowAddPowerValue();
        RefreshPropertyLabel();
    }

    //刷新右边描述信息
    public void RefreshSpellDes()
    {
		if (m_selectSpellObject !=null)
		{
			// Replays the full click path on the current item, including the select sound and the
			// delayed preview.
			GetSpellId(m_selectSpellObject);
		}
    }

    //刷新技能红点
    public void UpgradeRedPoint()
    {
        bool todo = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().TodoWithSpellItem(m_currentSpellId);

        m_upgradeButtton.GetComponent<HKUIButton>().IsShowTips = todo;
        m_autoUpgradeButtton.GetComponent<HKUIButton>().IsShowTips = todo;
    }

	//刷新技能点和金币相关信息
	public void RefreshItemNum()
	{
		// Each count is red when below the next level's cost and green otherwise: 8 points against
		// a cost of 10 shows "[d53448]8/10", with numbers passed through CurrencyDisplayRules.
		HKSpellItem tempItem = m_selectSpellObject.GetComponent<HKSpellItem>();
		table_skill_upgrade tempUpgradeSpellData;
		tempUpgradeSpellData = DataBaseManager<HKSkillUpgradeDataManager,table_skill_upgrade>.GetInstance().GetKHkSkillUpgradeInfoById(tempItem.m_spellId,tempItem.m_level+1);

		if (tempUpgradeSpellData == null)
		{
			return ;
		}

		int skillresNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.skillPoint;

		string skillStr = skillresNum < tempUpgradeSpellData.study_skill_point ? string.Format("[d53448]{0}" ,HKNumberUtil.CurrencyDisplayRules(skillresNum)) : string.Format("[1ecd9b]{0}",HKNumberUtil.CurrencyDisplayRules(skillresNum));
		string skillResultNum = string.Format("{0}{1}{2}",skillStr,"/",HKNumberUtil.CurrencyDisplayRules(tempUpgradeSpellData.study_skill_point));
		m_upgradeItemNumLabel.text = skillResultNum;


		int goldresNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;

		string goldStr = goldresNum < tempUpgradeSpellData.study_mondy ? string.Format("[d53448]{0}" ,HKNumberUtil.CurrencyDisplayRules(goldresNum)) : string.Format("[1ecd9b]{0}",HKNumberUtil.CurrencyDisplayRules(goldresNum));
		string goldResultNum = string.Format("{0}{1}{2}",goldStr,"/",HKNumberUtil.CurrencyDisplayRules(tempUpgradeSpellData.study_mondy));
		m_coinNumLabel.text = goldResultNum;

        if (m_haveMaterialNum == -1)//这里检测下面板打开后，当前是否能升级技能，然后播放特效
        {
            // A panel opened with 10 points records 10. If an upgrade then leaves 8, the next call
            // sees 10 > 8, stores 8 and calls PlayUIEffect. A rise in points leaves the baseline
            // unchanged.
            m_haveMaterialNum = skillresNum;
        }
        else if(m_haveMaterialNum > skillresNum)
        {
            m_haveMaterialNum = skillresNum;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(m_effect, false);
        }
	}

	//刷新技能属性信息
    private void RefreshPropertyLabel()
	{
		// From the skill's bonus rows, the first label shows the last row reached and the second
		// the first row not yet reached. With rows at levels 1, 5, 10 and the skill at 6, the
		// labels show level 5 (green) and level 10 (red). At level 0 the first row stays level 1,
		// is skipped as its own partner, and level 5 becomes the second.
		Dictionary<int,HKSpellItemData> tempDic = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellData;	
		HKSpellItemData tempItem = null;
		List<table_skill_upgrade> tempList = DataBaseManager<HKSkillUpgradeDataManager,table_skill_upgrade>.GetInstance().GetAddSkillPropertyList(m_currentSpellId);

		// With no bonus rows the error is logged and both property labels keep their previous
		// text.
		if (tempList.Count == 0)
		{
			Debug.LogError("技能没有配置属性加成 id = "+m_currentSpellId);
			return ;
		}

		int i = 0 ;

		if (tempDic.ContainsKey(m_currentSpellId))
		{
			tempItem = tempDic[m_currentSpellId];

			//技能加成属性小于当前等级的属性值
			table_skill_upgrade propertyOne = tempList[0];
			table_skill_upgrade propertyTwo = null ;
			for (int j=0;j<tempList.Count;j++)
			{
				table_skill_upgrade itemProperty = tempList[j];
				if(itemProperty.level <= tempItem.level)
				{
					propertyOne = itemProperty ;
					i = j;
				}else
				{
					if (propertyTwo == null && itemProperty != propertyOne)
					{
						propertyTwo = itemProperty;
					}
				}
			}

			if (propertyTwo == null) 
			{
				// Used only when no row is above the current level. It takes the row right after
				// the last reached one, or that row itself when it is the last, so the list order
				// decides what is shown.
				propertyTwo = i + 1 < tempList.Count ? tempList[i+1] : propertyOne;
			}

			
			bool isActive = tempItem.level < propertyOne.level ?false : true;
			bool isActiveTwo = tempItem.level < propertyTwo.level ? false : true ;
		 
			m_propertyLabel1.text = GetPropertyDes(propertyOne.add_pro_type,propertyOne.add_pro_value,propertyOne.level,isActive);

			m_propertyLabel2.text = GetPropertyDes(propertyTwo.add_pro_type,propertyTwo.add_pro_value,propertyTwo.level,isActiveTwo);
		}else
		{
            //没有解锁技能也会显示默认加成
            m_propertyLabel1.text = GetPropertyDes(tempList[0].add_pro_type, tempList[0].add_pro_value, tempList[0].level, false);
            // A skill without server data shows the first two rows as inactive, so this path needs
            // at least two configured rows.
            m_propertyLabel2.text = GetPropertyDes(tempList[1].add_pro_type, tempList[1].add_pro_value, tempList[1].level, false);
		}
	}

	private string GetPropertyDes(int _property, float _addvalue,int _level,bool _active)
	{
		// When the description contains the Translate_114 placeholder, it is replaced by a
		// percentage, so 0.5 gives " +50%". Otherwise the raw value is appended as " +0.5". The
		// text is then prefixed with red or green, the level, "level" and Translate_117.
		string desStr = HKSpriteDefine.GetDesByPropertyType(_property);

		if (desStr.Contains(HKI18NDefine.Translate_114))
		{
			desStr = desStr.Replace(HKI18NDefine.Translate_114," +" + (_addvalue * 100.0f) + "%");
		}else
		{
			desStr += " +" + _addvalue;
		}

		desStr = _active == false ? "[d53448]" + _level + "level" +HKI18NDefine.Translate_117 + desStr : "[1ecd9b]" + _level + "level" + HKI18NDefine.Translate_117 + desStr ;
		
		return desStr;
	}

	#endregion 
	

    #region 对技能进行镶嵌操作

    //清空镶嵌栏
	private void ClearInlaySpell()
	{
        // Sends the request only; nothing on this layer changes here.
        HKRequestManager.getInstance().SkillClearInlay();
    }

	//按推荐镶嵌操作
	private void RecommendSpell()
	{
        HKRequestManager.getInstance().SkillRecommendInlay();
    }

	#endregion

	#region 刷新界面相关操作
	public void RefreshLayerRedPoint()
	{
		foreach( HKSpellItem itemObject in m_spellItemDic.Values)
		{
			// Each item refreshes its own flag before the two upgrade-button tips are updated.
			itemObject.ShowCanOperationFalg();
		}
        UpgradeRedPoint();
	}
	#endregion 
	#region 点击属性技能/点击属性图标
	private void ClickPropertyItem(GameObject _gameObject)
	{
		// Both property labels and the icon open the detail layer for the currently selected skill
		// id.
		m_propertyListLayer.gameObject.SetActive(true);
		m_propertyListLayer.ShowLayer(m_currentSpellId);
	}
	#endregion 
	#region 点击未开启的图标/选中默认技能
	//选中服务器返回的技能数据
	public void CurrentSelectedSpell()
	{
		// Chooses an id, looks up its item (an id missing from m_spellItemDic throws) and redraws
		// through GetSpellId, which also stores the selection.
		int spellId = GetCanUpgradeOfSpellId();

        GameObject selectObject = m_spellItemDic[spellId].gameObject;
		//从操作其他界面调回来  选中可镶嵌的spell刷新界面，并播放当前选中的展示动作
		if (m_selectSpellObject !=null && selectObject != m_selectSpellObject)
		{
			m_selectSpellObject = selectObject;
		}

        GetSpellId(selectObject);
    }

	//获得可以镶嵌技能对应的物体id
	private int GetCanUpgradeOfSpellId()
	{
		// Priority: the current skill if it is actionable, else the next skill in the list if that
		// is actionable, else the first actionable skill, else the current id, else the first id.
		// With list [A, B, C], current A not actionable and B actionable, B is returned. With
		// nothing actionable and no selection, A is returned.
		List<int> tempList = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_zhudongSpellList;

		int defaultSelectSpellId = -1;
		for (int i=0;i<tempList.Count;i++)
		{
			int skillId = tempList[i];
			//默认选中为当前第一个能操作技能的物体
			if (defaultSelectSpellId == -1)
			{
				bool todo = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().TodoWithSpellItem(skillId);
				if (todo)
				{
					defaultSelectSpellId = skillId ;
				}
			}

			//如果找到了可升级的技能，并且这个物体和当前选中的物体不一样
			//那么选中这个可升级技能
			if (skillId == m_currentSpellId)
			{
				bool todo = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().TodoWithSpellItem(skillId);
				if (todo)
				{
					return skillId;
				}
                else if (i < tempList.Count - 1)
				{
					todo = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().TodoWithSpellItem(tempList[i+1]);
			        if(todo)
				    {
						return tempList[i+1];
					}
				}
			}
		}

		//没有操作的技能，显示推荐
		
		if (defaultSelectSpellId > -1)
		{
			return defaultSelectSpellId;
		}

		if (m_currentSpellId > -1)
		{
			return m_currentSpellId;
		}
		

		return tempList[0];
	}


	private void ClickMaterialItem(GameObject _gameObject)
	{
		// Shows a fixed tip and has no other effect.
		HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Translate_130, 0);
	}


	#endregion
	#region 战斗力相关操作
	//显示战斗力变化
	private void ShowAddPowerValue()
	{
        int powerValue = HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().GetAddPowerValueBySpellId(m_currentSpellId);
        // Shown as a plain integer for the currently selected skill.
        m_powerValueLabel.text = powerValue.ToString();
    }

    #endregion
    #region 引导相关操作
    public void GuideProgress(HKGuideBaseData _baseData)
    {
        // Only guide step 1 is handled, and it only logs.
        if (_baseData != null && _baseData.sequence == 1)
        {
            HKDebug.LogOrange("引导第一步。。。。");
        }
    }

    public void GuideClear()
    {
        HKDebug.Log("引导完毕，处理后续事件");
    }
    #endregion
    #region HKGuideCommpant接口
    public string GetInstanceName()
    {
        // Matches the name used when registering with HKGuideManager in Start.
        return this.GetType().FullName;
    }
    #endregion

}
