/*
 * Modal window listing the bond groups of one mercen in a scroll list, with a detail panel for the
 * selected group. SetData builds and sorts the list and selects its first entry. Each selection
 * then redraws power, member slots and effect, stat labels and the activation button through
 * SetRightData. The activate button sends a request, and ActivateBack later refreshes the matching
 * entry and panel. currItem, currMercenId and the delayed-effect timer are shared between these
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameCoreLib;
using UnityEngine;

[HKUITypeDefine(LayerType = WindowLayerType.ModalWindow, WindowType = HKUIDefine.WindowType.MercenGroupWindow)]
public class HKUIMercenGroupUI : HKUIWindowBase
{
	public GameObject closeObj;

	public UIButton btnClose;

	public AdvenceListContent m_wrap;

	/// <summary>
	/// Currently selected list entry, set by OnItemClick and cleared on close; SetRightData,
	/// SetBtnState, RequestActivate and ActivateBack all dereference it, so they need a selection
	/// to exist.
	/// </summary>
	private HKUIMercenGroupItem currItem;

	public UILabel labelPower;

	public HKUIMercenGroupMercenItem[] mercenItems;

	public HKUIParticleComponent mercensEffect;

	public UISprite spriteMercenItemBG;

	public UILabel labelGroupName;

	public UILabel[] labelPropertys;

	public HKUIParticleComponent btnFx;

	public UIButton btnActivate;

	public GameObject activateMaxLevel;

	public UIButton btnPreview;

	public HKUIMercenGroupPreviewTip previewTip;

	/// <summary>
	/// Handle of the pending one-second member effect; ClearTimer cancels it so it cannot fire over
	/// newer data.
	/// </summary>
	private vp_Timer.Handle effectVPTimer;

	/// <summary>
	/// Kept so RefreshData can rebuild the list for the same mercen.
	/// </summary>
	private int currMercenId;

	private void Awake()
	{
		UIEventListener.Get(closeObj).onClick += OnCloseWin;
		UIEventListener.Get(btnClose.gameObject).onClick += OnCloseWin;
		// Both buttons share one handler, which tells them apart through UIButton.current.
		EventDelegate.Add(btnActivate.onClick, OnBtnClick);
		EventDelegate.Add(btnPreview.onClick, OnBtnClick);
		m_wrap.onItemClick += OnItemClick;
	}

	public override void OnOpen()
	{
		base.OnOpen();
		previewTip.Init(this);
		// The tip is bound to this window and then hidden, so the window always opens without the
		// preview showing.
		previewTip.OnClose();
	}

	public override void OnClose()
	{
		base.OnClose();
		ClearTimer();
		if (null != currItem)
		{
			// Deselecting here keeps the old entry from staying highlighted when the window
			// reopens.
			currItem.ChangeSelect(false);
			currItem = null;
		}
	}

	private void OnCloseWin(GameObject go)
	{
		HKMercenNetData.CloseChildWin(HKUIDefine.WindowType.MercenGroupWindow);
	}

	private void OnBtnClick()
	{
		UIButton current = UIButton.current;
		if (current == btnActivate)
		{
			RequestActivate();
		}
		else if (current == btnPreview)
		{
			previewTip.OnOpen();
		}
	}

	public void SetData(int _mercenId)
	{
		SetLeftData(_mercenId);
	}

	public void RefreshData()
	{
		SetData(currMercenId);
	}

	private void SetLeftData(int _mercenId)
	{
		currMercenId = _mercenId;
		// Despite its name, this holds the group rows that contain the mercen.
		var mercenId = DataBaseManager<HKMercenGroupManager, table_mercen_group>.GetInstance().GetDatasByMercenId(currMercenId);
		var list = new List<HKUIMercenGroupItemModel>();
		for (int i = 0, imax = mercenId.Count; i < imax; i++)
		{
			list.Add(new HKUIMercenGroupItemModel(mercenId[i]));
		}
		if (list.Count > 1)
		{
			// LINQ OrderBy is stable, so the second sort wins and ties keep the id order. The
			// result is ascending activateType, then ascending id. Rows (id 5, type 2), (id 3,
			// type 2) and (id 7, type 1) end up as 7, 3, 5.
			list = list.OrderBy(l => l.data.id).OrderBy(l => l.activateType).ToList();
		}
		m_wrap.setData(list.ConvertAll(l => l as object));
		// Selecting the first entry fills the right panel straight away.
		OnItemClick(m_wrap.GetItem(0));
	}

	private void OnItemClick(BaseListItem _baseItem)
	{
		var hkuiMercenGroupItem = _baseItem as HKUIMercenGroupItem;
		// The selection sound also plays for the automatic first selection.
		HKAudio.Play(HKUIButton.ButtonSoundDic[HKUIButton.SoundType.选中item], 1f);
		if (null != currItem)
		{
			currItem.ChangeSelect(false);
		}
		currItem = hkuiMercenGroupItem;
		currItem.ChangeSelect(true);
		SetRightData();
	}

	public void SetRightData(bool _isActivateBack = false)
	{
		// A negative star is clamped to 0, so the star-0 row is looked up. SetProperty still
		// receives the unclamped value.
		var num = currItem.GetData().currStar;
		if (num < 0)
		{
			num = 0;
		}
		var data = DataBaseManager<HKMercenGroupManager, table_mercen_group>.GetInstance().GetDataById(currItem.GetData().data.id, num);
		var activateType = currItem.GetData().activateType;
		SetPower(data);
		SetMercenItems(data, _isActivateBack, activateType);
		SetProperty(data, activateType, currItem.GetData().currStar);
		SetBtnState(activateType);
	}

	private void SetPower(table_mercen_group data)
	{
		// Each stat has its own rate from the power configuration. The power total adds every flat
		// stat times its rate. It also adds every percent stat times the hero's matching stat
		// times the same rate. Each term is truncated to int before summing. With hp 100 and rate
		// 0.5 that term is 50; with hp_percent 0.1, hero hp_max 2000 and the same rate it is 100,
		// totalling 150.
		var exchageValue = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(1).exchange_value;
		var exchageValue2 = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(7).exchange_value;
		var exchageValue3 = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(8).exchange_value;
		var exchageValue4 = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(9).exchange_value;
		var exchageValue5 = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(10).exchange_value;
		var exchageValue6 = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(12).exchange_value;
		var exchageValue7 = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(11).exchange_value;
		var num = (int)(data.hp * exchageValue);
		var num2 = (int)(data.attack * exchageValue2);
		var num3 = (int)(data.defence * exchageValue3);
		var num4 = (int)(data.critical * exchageValue4);
		var num5 = (int)(data.critical_break * exchageValue5);
		var num6 = (int)(data.hurt_add * exchageValue6);
		var num7 = (int)(data.hurt_red * exchageValue7);
		// The percent terms depend on the hero's current stats, so the shown power changes with
		// the hero.
		var data2 = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
		var num8 = (int)(data.hp_percent * data2.hp_max * exchageValue);
		var num9 = (int)(data.attack_percent * data2.attack * exchageValue2);
		var num10 = (int)(data.defence_percent * data2.defence * exchageValue3);
		var num11 = (int)(data.critical_percent * data2.critical * exchageValue4);
		var num12 = (int)(data.critical_break_percent * data2.critical_break * exchageValue5);
		var num13 = (int)(data.hurt_add_percent * data2.hurt_add * exchageValue6);
		var num14 = (int)(data.hurt_red_percent * data2.hurt_red * exchageValue7);
		var num15 = num + num2 + num3 + num4 + num5 + num6 + num7 + num8 + num9 + num10 + num11 + num12 + num13 + num14;
		labelPower.text = num15.ToString();
	}

	public void SetMercenItems(table_mercen_group data, bool _isActivateBack, int _activateType)
	{
		// Cancelled first so an earlier delayed effect cannot play over the new members.
		ClearTimer();
		var mercenModelIds = data.mercen_model_ids;
		// Member ids are '&'-separated integers parsed with int.Parse. The string must not hold
		// more ids than there are mercenItems slots. Unused slots are hidden.
		var array = mercenModelIds.Split('&');
		for (var i = 0; i < mercenItems.Length; i++)
		{
			mercenItems[i].gameObject.SetActive(i < array.Length);
		}
		for (var j = 0; j < array.Length; j++)
		{
			// The group's star is passed as the star each member must reach to be shown in colour.
			mercenItems[j].SetData(int.Parse(array[j]), data.star);
		}
		// Each member slot takes 100 units of height plus 8 in total, so 3 members give 308.
		spriteMercenItemBG.height = array.Length * 100 + 8;
		// A normal refresh shows the effect only when the group appears in mercenGroupDic. After
		// an activation response, groups above star 1 show it at once. A first-star activation
		// waits one second on the timer.
		if (!_isActivateBack)
		{
			if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenGroupDic.ContainsKey(data.id))
			{
				ShowMercenItemsEffect(array.Length);
			}
			else
			{
				ShowMercenItemsEffect(0);
			}
		}
		else if (data.star > 1)
		{
			ShowMercenItemsEffect(array.Length);
		}
		else
		{
			ClearTimer();
			effectVPTimer = new vp_Timer.Handle();
			vp_Timer.In(1f, delegate
			{
				ShowMercenItemsEffect(array.Length);
			}, effectVPTimer);
		}
	}

	private void ClearTimer()
	{
		if (effectVPTimer != null)
		{
			effectVPTimer.Cancel();
			effectVPTimer = null;
		}
	}

	private void ShowMercenItemsEffect(int _num)
	{
		var a = string.Empty;
		var v = Vector3.zero;
		// Only 2, 3 or 4 members have an effect path and offset. Any other count, including 0,
		// hides the effect through ShowEffect with an empty path and false.
		if (_num == 2)
		{
			a = "FX/UI/FX_UI_lianhe_01";
			v = new Vector3(0f, -50f, 0f);
		}
		else if (_num == 3)
		{
			a = "FX/UI/FX_UI_lianhe_02";
			v = new Vector3(3f, -57f, 0f);
		}
		else if (_num == 4)
		{
			a = "FX/UI/FX_UI_lianhe_03";
			v = new Vector3(3f, -157f, 0f);
		}
		if (!string.IsNullOrEmpty(a))
		{
			mercensEffect.ShowEffect(a, true);
			mercensEffect.transform.localPosition = v;
		}
		else
		{
			mercensEffect.ShowEffect(a, false);
		}
	}

	private void SetProperty(table_mercen_group _data, int _activateType, int _currStar)
	{
		var table_mercen_group = _data;
		var text = HKFontColorDefine.H_1ECD9B;
		// For activateType 1, the labels show the row one star above the current one instead of
		// the passed row. Types 1 and 3 switch the text colour to H_D53448; all other types keep
		// H_1ECD9B.
		if (_activateType == 1)
		{
			table_mercen_group = DataBaseManager<HKMercenGroupManager, table_mercen_group>.GetInstance().GetDataById(_data.id, _currStar + 1);
		}
		if (_activateType == 1 || _activateType == 3)
		{
			text = HKFontColorDefine.H_D53448;
		}
		// A row at star 0 or below is labelled as basic stats.
		labelGroupName.text = ((table_mercen_group.star <= 0) ? "Basic stats" : string.Format("{0}-star Bond", table_mercen_group.star));
		// i is the next free label. Each SetLabelProperty call advances it only for a non-empty
		// string, so positive stats are packed from label 0 without gaps. The loop at the end
		// hides every label from i onward.
		var i = 0;
		var str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Hp, true, table_mercen_group.hp);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Atk, true, table_mercen_group.attack);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Def, true, table_mercen_group.defence);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.CRT, true, table_mercen_group.critical);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.CRT_RED, true, table_mercen_group.critical_break);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.HurtUp, true, table_mercen_group.hurt_add);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.HurtDown, true, table_mercen_group.hurt_red);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Hp, false, table_mercen_group.hp_percent);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Atk, false, table_mercen_group.attack_percent);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.Def, false, table_mercen_group.defence_percent);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.CRT, false, table_mercen_group.critical_percent);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.CRT_RED, false, table_mercen_group.critical_break_percent);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.HurtUp, false, table_mercen_group.hurt_add_percent);
		SetLabelProperty(str, i, text, out i);
		str = GetAddProperty(HKMercensDefine.MercenGroupAddProType.HurtDown, false, table_mercen_group.hurt_red_percent);
		SetLabelProperty(str, i, text, out i);
		for (var j = 0; j < labelPropertys.Length; j++)
		{
			labelPropertys[j].gameObject.SetActive(j < i);
		}
	}

	/// <summary>
	/// Returns an empty string for a value of zero or below, so that stat takes no label. Flat
	/// values are printed as they are, while percent values go through CommonTools.ConvertAddValue.
	/// </summary>
	private string GetAddProperty(HKMercensDefine.MercenGroupAddProType _type, bool _isAddNum, float _num)
	{
		var empty = string.Empty;
		var type = _type;
		switch (type)
		{
		case HKMercensDefine.MercenGroupAddProType.Hp:
			empty = "HP";
			break;
		case HKMercensDefine.MercenGroupAddProType.Atk:
			empty = "ATK";
			break;
		case HKMercensDefine.MercenGroupAddProType.Def:
			empty = "DEF";
			break;
		case HKMercensDefine.MercenGroupAddProType.CRT:
			empty = "Crit.";
			break;
		case HKMercensDefine.MercenGroupAddProType.CRT_RED:
			empty = "Crit. Res.";
			break;
		case HKMercensDefine.MercenGroupAddProType.HurtUp:
			empty = "DMG Inc.";
			break;
		case HKMercensDefine.MercenGroupAddProType.HurtDown:
			empty = "DMG Reduc.";
			break;
		}
		if (!string.IsNullOrEmpty(empty) && _num > 0f)
		{
			if (_isAddNum)
			{
				return string.Format("{0}   +{1}", empty, _num);
			}
			return string.Format("{0}   +{1}", empty, CommonTools.ConvertAddValue(_num));
		}
		return string.Empty;
	}

	private void SetLabelProperty(string str, int i, string color, out int outi)
	{
		// Once every label is filled, further stats are dropped and the index stays put.
		if (i >= labelPropertys.Length)
		{
			outi = i;
			return;
		}
		if (!string.IsNullOrEmpty(str))
		{
			// Wraps the text in NGUI colour markup of the form [colour]text[-].
			labelPropertys[i].text = string.Format("[{1}]{0}[-]", str, color);
			i++;
			str = string.Empty;
		}
		outi = i;
	}

	private void SetBtnState(int _activateType)
	{
		// activateType 1 shows the activate button enabled with a glow. Any other type removes the
		// glow and then shows the max-level marker when isMaxLevel holds, or a disabled activate
		// button when it does not.
		if (_activateType == 1)
		{
			SetCanRewardFxShow(true);
			btnActivate.gameObject.SetActive(true);
			CommonTools.SetBtnState(btnActivate, true);
			activateMaxLevel.gameObject.SetActive(false);
		}
		else
		{
			SetCanRewardFxShow(false);
			var isMaxLevel = currItem.GetData().isMaxLevel;
			activateMaxLevel.gameObject.SetActive(isMaxLevel);
			btnActivate.gameObject.SetActive(!isMaxLevel);
			if (!isMaxLevel)
			{
				CommonTools.SetBtnState(btnActivate, false);
			}
		}
	}

	private void SetCanRewardFxShow(bool _showFx)
	{
		btnFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", _showFx);
	}

	private void RequestActivate()
	{
		var id = currItem.GetData().data.id;
		// Only sends the request; the list and panel change only when ActivateBack is called.
		HKRequestMercenManager.RequestActivate(id);
	}

	public void ActivateBack(int _id, int _star)
	{
		// While the preview tip is open, the response goes to the tip alone and the main panel is
		// left as it was.
		if (previewTip.gameObject.activeInHierarchy)
		{
			previewTip.ActivateBack(_id, _star);
			return;
		}
		// Responses for a group other than the selected one are ignored.
		if (currItem.GetData().data.id != _id)
		{
			return;
		}
		ClearTimer();
		HKAudio.Play("Sound_UI_Mercen_Upgrade", 1f);
		HKMercenNetData.ShowCommonUpLevelEffect("Activated");
		var dataList = m_wrap.GetDataList();
		for (int i = 0, imax = dataList.Count; i < imax; i++)
		{
			var hkuiMercenGroupItemModel = dataList[i] as HKUIMercenGroupItemModel;
			if (hkuiMercenGroupItemModel.data.id == _id)
			{
				// Redraws the matching list entry, then the right panel in activation mode, which
				// may delay the member effect by one second.
				m_wrap.RefReshItem(hkuiMercenGroupItemModel);
				SetRightData(true);
				break;
			}
		}
	}

	public void Test()
	{
		// Plays the same sound and banner as an activation response without changing any data.
		ClearTimer();
		HKAudio.Play("Sound_UI_Mercen_Upgrade", 1f);
		HKMercenNetData.ShowCommonUpLevelEffect("Activated");
	}
}
