/*
 * Drives the mercenary skill window. Show loads a mercenary, fills the skill slots and selects
 * either the skill given to SetShowDefaultSkill or the first slot. Selecting a slot fills the
 * detail area with the upgrade panel for an unlocked skill or the unlock panel for a locked one.
 * The buttons check materials locally before sending upgrade or unlock requests, and
 * SetDataForUpGradeBack redraws the slots when a result arrives and reselects the affected skill.
 * currItem is the selection state most methods read, so it must be set before SetItem or the
 * detail methods run.
 */
using System;
using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MercenSkillUpgradeWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMercenSkillUI : HKUIWindowBase
{
	public GameObject closeObj;

	public UIButton btnClose;

	public UIGrid skillGrid;

	public HKUIMercenSkillItem[] skillItems;

	public UILabel labelDesc;

	public GameObject noOpenObj;

	public UILabel labelOpenCondition;

	public HKUIItem itemReel;

	public UIButton btnRell;

	public GameObject openObj;

	public UILabel labelCurrentLevelDes;

	public UILabel labelNextLevelDes;

	public UILabel labelNextLevelDesTitle;

	public HKUIItem itemUpLevel;

	public UIButton btnUpLevel;

	public UIButton btnAutoUpLevel;

	private HKUIMercenSkillItem currItem;

	private HKMercenBaseData currMercenData;

	private HKUIMercenSkillItemModel showDefaultSkill;

	/// <summary>
	/// All three action buttons share OnBtnClick, which tells them apart through UIButton.current;
	/// slot clicks go through OnItemClick.
	/// </summary>
	private void Awake()
	{
		UIEventListener.Get(this.closeObj).onClick += delegate(GameObject go)
		{
			this.OnCloseWin(go);
		};
		UIEventListener.Get(this.btnClose.gameObject).onClick += delegate(GameObject go)
		{
			this.OnCloseWin(go);
		};
		EventDelegate.Add(this.btnRell.onClick, delegate
		{
			this.OnBtnClick();
		});
		EventDelegate.Add(this.btnUpLevel.onClick, delegate
		{
			this.OnBtnClick();
		});
		EventDelegate.Add(this.btnAutoUpLevel.onClick, delegate
		{
			this.OnBtnClick();
		});
		for (int i = 0; i < this.skillItems.Length; i++)
		{
			UIEventListener.Get(this.skillItems[i].gameObject).onClick += delegate(GameObject go)
			{
				this.OnItemClick(go);
			};
		}
	}

	private void OnBtnClick()
	{
		UIButton current = UIButton.current;
		if (current == this.btnUpLevel)
		{
			this.ReqUpLevel(0);
		}
		else if (current == this.btnAutoUpLevel)
		{
			this.ReqUpLevel(1);
		}
		else if (current == this.btnRell)
		{
			this.ReqReel();
		}
	}

	public override void OnOpen()
	{
		base.OnOpen();
	}

	public override void OnClose()
	{
		base.OnClose();
	}

	public void Show(HKUIMercensListItemModel _baseData)
	{
		this.currMercenData = _baseData.mercenBaseData;
		// Clearing first lets SetDataList pick the default skill; if none matches, currItem stays
		// null and the first slot is selected.
		this.ClearCurrItem();
		this.SetDataList();
		if (null != this.currItem)
		{
			this.SetItem();
		}
		else
		{
			this.OnItemClick(this.skillItems[0].gameObject);
		}
	}

	/// <summary>
	/// Consumed once: SetDataList clears it after the matching slot becomes currItem, so later
	/// refreshes keep the user's own selection.
	/// </summary>
	public void SetShowDefaultSkill(HKUIMercenSkillItemModel _showDefaultSkill)
	{
		this.showDefaultSkill = _showDefaultSkill;
	}

	private void SetDataList()
	{
		List<HKUIMercenSkillItemModel> skillItemModels = HKMercensDefine.GetSkillItemModels(this.currMercenData);
		// Locked skills get consecutive unlock stars starting one above the current star: with
		// starServer 2 and skills [open, locked, locked], the slots get 0, 3 and 4.
		int num = this.currMercenData.starServer + 1;
		for (int i = 0; i < skillItemModels.Count; i++)
		{
			// skillItems must hold at least as many slots as there are models, otherwise this
			// index is out of range.
			HKUIMercenSkillItem hKUIMercenSkillItem = this.skillItems[i];
			HKUIMercenSkillItemModel hKUIMercenSkillItemModel = skillItemModels[i];
			hKUIMercenSkillItem.gameObject.SetActive(true);
			hKUIMercenSkillItem.SetData(skillItemModels[i], (!hKUIMercenSkillItemModel.IsOpen) ? num : 0, this.currMercenData);
			if (!hKUIMercenSkillItemModel.IsOpen)
			{
				num++;
			}
			if (this.showDefaultSkill != null && hKUIMercenSkillItemModel.skillId == this.showDefaultSkill.skillId)
			{
				this.currItem = hKUIMercenSkillItem;
				this.showDefaultSkill = null;
			}
		}
		// Slots beyond the model count are hidden before the grid is repositioned.
		if (skillItemModels.Count < this.skillItems.Length)
		{
			for (int j = skillItemModels.Count; j < this.skillItems.Length; j++)
			{
				this.skillItems[j].gameObject.SetActive(false);
			}
		}
		this.skillGrid.Reposition();
	}

	private void OnItemClick(GameObject _go)
	{
		HKUIMercenSkillItem component = _go.GetComponent<HKUIMercenSkillItem>();
		// Clicking the already selected slot does nothing; a caller that needs the same slot
		// redrawn must null currItem first, as SetDataForUpGradeBack does.
		if (this.currItem == component)
		{
			return;
		}
		if (null != this.currItem)
		{
			this.currItem.ChangeSelect(false);
		}
		this.currItem = component;
		this.SetItem();
	}

	private void SetItem()
	{
		this.currItem.ChangeSelect(true);
		this.SetSkillDes();
	}

	private void SetSkillDes()
	{
		HKUIMercenSkillItemModel currData = this.currItem.GetCurrData();
		this.labelDesc.text = currData.SkillData.des_i18n;
		this.openObj.gameObject.SetActive(currData.IsOpen);
		this.noOpenObj.gameObject.SetActive(!currData.IsOpen);
		if (currData.IsOpen)
		{
			this.SetOpenObj();
		}
		else
		{
			this.SetNoOpenObj();
		}
	}

	private void SetOpenObj()
	{
		table_mercen_skill skillData = this.currItem.GetCurrData().SkillData;
		// The cost shown is item 3401 against the current row's next_level_skill_point, the same
		// check ReqUpLevel makes.
		this.itemUpLevel.SetData(3401, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.MercenSkillUpgradeWindow);
		this.itemUpLevel.SetLabelContrastNeedNum(skillData.next_level_skill_point);
		this.labelCurrentLevelDes.text = skillData.effect_i18n;
		bool isShowTips = HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance().MercenSkillSingleUpLevelTip(this.currMercenData, skillData.skill_id);
		this.btnUpLevel.GetComponent<HKUIButton>().IsShowTips = isShowTips;
		this.btnAutoUpLevel.GetComponent<HKUIButton>().IsShowTips = isShowTips;
		// Looks up the row one level higher; a null result means the skill is at its last level,
		// so the next-level title is hidden and the max-level text is shown instead.
		table_mercen_skill mercenSpellModel = DataBaseManager<HKMercenSpellManager, table_mercen_skill>.GetInstance().GetMercenSpellModel(skillData.skill_id, skillData.skill_level + 1);
		this.labelNextLevelDesTitle.gameObject.SetActive(null != mercenSpellModel);
		if (mercenSpellModel != null)
		{
			this.labelNextLevelDes.text = mercenSpellModel.effect_i18n;
		}
		else
		{
			this.labelNextLevelDes.text = "[5B7276]Max level reached[-]";
		}
	}

	private void SetNoOpenObj()
	{
		this.itemReel.SetData(3403, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.MercenSkillUpgradeWindow);
		this.itemReel.SetLabelContrastNeedNum(HKMercensDefine.GetSkillForReelNum);
		// Set by SetDataList from the mercenary's star count for this locked slot.
		int openStarLv = this.currItem.openStarLv;
		this.labelOpenCondition.text = string.Format("Mercenary can unlock skill by reaching {0}-star or using Savvy Scroll", openStarLv);
		bool isShowTips = HKSingletonMonoBehaviour<HKMercenRedManager>.GetInstance().MercenSkillSingleReelTip(this.currMercenData, this.currItem.GetCurrData().SkillData.skill_id);
		this.btnRell.GetComponent<HKUIButton>().IsShowTips = isShowTips;
	}

	/// <summary>
	/// _type is 0 from the single upgrade button and 1 from the auto upgrade button, and is passed
	/// to the request unchanged.
	/// </summary>
	private void ReqUpLevel(int _type)
	{
		if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MercenSkillUpgrade, true))
		{
			return;
		}
		HKUIMercenSkillItemModel currData = this.currItem.GetCurrData();
		// A skill can only be raised while its level is below the mercenary's: with a mercenary at
		// level 10, a skill at level 10 is refused.
		if (currData.SkillData.skill_level >= this.currMercenData.level)
		{
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Skill level cannot exceed merc skill", 0);
			return;
		}
		int haveNum = CommonTools.GetHaveNum(3401);
		// When the owned count of item 3401 is below the need, event 1153 is broadcast with the
		// item id, the needed count and this window, and no request is sent.
		if (haveNum < currData.SkillData.next_level_skill_point)
		{
			object[] param = new object[]
			{
				3401,
				currData.SkillData.next_level_skill_point,
				HKUIDefine.WindowType.MercenSkillUpgradeWindow
			};
			HKEventSystem.getInstance().broadcastEvent(1153, param);
			return;
		}
		HKRequestManager.getInstance().MercenUpdateSpell(this.currMercenData.model.mercen_id, currData.SkillData.skill_id, _type);
	}

	private void ReqReel()
	{
		HKItemDataL bagItemByModelId = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetBagItemByModelId(3403);
		// A missing bag entry counts the same as too few items.
		if (bagItemByModelId == null || bagItemByModelId.num < HKMercensDefine.GetSkillForReelNum)
		{
			object[] param = new object[]
			{
				3403,
				HKMercensDefine.GetSkillForReelNum,
				HKUIDefine.WindowType.MercenSkillUpgradeWindow
			};
			HKEventSystem.getInstance().broadcastEvent(1153, param);
			return;
		}
		HKRequestManager.getInstance().MercenReel(this.currMercenData.model.mercen_id, bagItemByModelId.itemModelId, this.currItem.GetCurrData().SkillData.skill_id);
	}

	public void SetDataForUpGradeBack(int type, int _mercenId, int _tempSpellId, int _tempSpellLevel, HKMercenBaseData _currData)
	{
		// Ignores results for a mercenary other than the one shown.
		if (this.currMercenData.id != _currData.id)
		{
			return;
		}
		HKAudio.Play("Sound_UI_Fx_SpriteUpgrade", 1f);
		// Type 1 adds a message and an upgrade effect and type 2 plays the slot's unlock effect
		// below; every type matching this mercenary redraws the slots.
		if (type == 1)
		{
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Merc Skill upgraded", 0);
			HKMercenNetData.ShowCommonUpLevelEffect("Upgraded");
		}
		// SetDataList runs before the effect starts because each slot's SetData stops its open
		// effect.
		this.SetDataList();
		for (int i = 0; i < this.skillItems.Length; i++)
		{
			HKUIMercenSkillItem hKUIMercenSkillItem = this.skillItems[i];
			if (hKUIMercenSkillItem.GetCurrData().skillId == _tempSpellId)
			{
				// currItem is cleared so that OnItemClick does not return early when the affected
				// slot was already selected, which makes the detail area refresh for the new
				// level.
				if (null != this.currItem)
				{
					this.currItem.ChangeSelect(false);
					this.currItem = null;
				}
				if (type == 2)
				{
					hKUIMercenSkillItem.ShowOpenEffect(true);
				}
				this.OnItemClick(hKUIMercenSkillItem.gameObject);
				break;
			}
		}
	}

	private void ClearCurrItem()
	{
		if (null != this.currItem)
		{
			this.currItem.ChangeSelect(false);
		}
		this.currItem = null;
	}

	private void OnCloseWin(GameObject go)
	{
		HKMercenNetData.CloseChildWin(HKUIDefine.WindowType.MercenSkillUpgradeWindow);
	}
}
