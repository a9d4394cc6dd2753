/*
 * List row for one power or level gift. Each time the list binds data, it shows the title,
 * progress text, reward icons and claim button state. A click sends a claim request for that gift.
 * Progress reads the hero's current power (type 1) or level (type 2) from the data manager. The
 * button and the glow effect follow the item's receive state.
 */
using UnityEngine;
using System.Collections.Generic;
using GameCoreLib;
using LitJson;
using DG.Tweening;

public class HKUIWealPowerUpLevelItem : BaseListItem {

	// 标题
	public UILabel itemName;
	// 文本
	public UILabel itemValue;
	// 物品父节点
	public UIGrid itemsGrid;
	// 按钮
	public UIButton btnGot;
	// 按钮标题
	public UILabel gotBtnTitle;
	// 领取特效
	public HKUIParticleComponent canRewardFx;

	public HKWealPowerUpLevelDataItem data;

	public void Start(){
		// The handler is registered once in Start, so a click acts on whatever data was bound
		// last.
		EventDelegate.Add (btnGot.onClick, EventClick_BtnGot);
	}

	public override void OnSetItemData (int index, object obj)
	{
		base.OnSetItemData (index, obj);
		HKWealPowerUpLevelDataItem data = (HKWealPowerUpLevelDataItem)obj;
		// The row keeps this item so the click handler and the Set helpers below work on the item
		// now shown.
		this.data = data;

		itemName.text = data.Data.name_i18n;
		SetValueText ();
		SetRewardItems ();
		SetGotBtnState ();
	}

	// 设置可以奖励表现显示
	void SetCanRewardFxShow(bool _showFx){
		canRewardFx.ShowEffect ("FX/UI/FX_UI_ZB_Shaoguang_Chang", _showFx);
	}

	void SetValueText(){
		string valueText = string.Empty;
		long currValue = GetCurrItemValue ();
		string writeColor = "[ff5656]";
		long showValue = currValue;
		// Progress is capped at the target. For example, with type 2 and target 5, level 7 shows
		// "5/5" in the second color tag, and level 3 shows "3/5" in the first.
		if (currValue >= data.Data.value) {
			showValue = data.Data.value;
			writeColor = "[28e299]";
		}
		// Types other than 1 or 2 leave the text empty.
		if (data.Data.type == 1)
			valueText = writeColor + GetPowerShowStr (showValue) + "/" + GetPowerShowStr (data.Data.value) + "[-]";
		else if (data.Data.type == 2)
			valueText = writeColor +showValue+ "/" +data.Data.value+"[-]";
		itemValue.text = valueText;
	}

	void SetRewardItems(){
		List<HKWealRewardItemData> dataList = data.RewardsList;
		// Grid children are reused: the first RewardsList.Count of them show rewards and are
		// renamed by index, and the rest are hidden.
		for (int i = 0; i < itemsGrid.GetChildList().Count; i++) {
			GameObject childItemObj = itemsGrid.GetChildList () [i].gameObject;
			if (i < dataList.Count) {
				if (null != childItemObj) {
					HKUIItem item = childItemObj.GetComponent<HKUIItem> ();
					if (null != item) {
						childItemObj.gameObject.SetActive (true);
						childItemObj.name = i.ToString ();
						item.SetData (dataList [i].Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.WealWindow);
						item.SetItemCountAlone (dataList [i].Count, false);
					}
				}
			} else {
				childItemObj.gameObject.SetActive (false);
			}
		}
	}

	void SetGotBtnState(){
		if (data.ReceiveState == WealReceiveState.CannotReceive) {
			gotBtnTitle.text = HKI18NDefine.LingquBtnTitle;
			CommonTools.SetBtnState (btnGot, false);
			SetCanRewardFxShow (false);
		} else if (data.ReceiveState == WealReceiveState.CanReceive) {
			gotBtnTitle.text = HKI18NDefine.LingquBtnTitle;
			CommonTools.SetBtnState (btnGot, true);
			SetCanRewardFxShow (true);
		} else if (data.ReceiveState == WealReceiveState.Received) {
			gotBtnTitle.text = HKI18NDefine.YilingquBtnTitle;
			CommonTools.SetBtnState (btnGot, false);
			SetCanRewardFxShow (false);
		}
	}

	string GetPowerShowStr(long _powerValue){
		string powerStr = string.Empty;
		// For example, 25000 gives 2.5, which floors to 2 and yields "20K"; values under 10000
		// print in full.
		if (_powerValue >= 10000)
			powerStr = ((int)Mathf.Floor(_powerValue/10000f)) + "0K";
		else
			powerStr = _powerValue.ToString();
		return powerStr;
	}

	//获取英雄当前数据
	long GetCurrItemValue(){
		long currItemValue = 0;
		if (data.Data.type == 1)
			currItemValue = HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance ().GetHeroPower ();
		else if (data.Data.type == 2)
			currItemValue = HKSingletonMonoBehaviour<HKWealPowerUpLevelDataManager>.GetInstance ().GetHeroLevel ();
		return currItemValue;
	}

	#region 事件

	void EventClick_BtnGot(){
		UIButton button = UIButton.current;
		if (button == btnGot) {
			// Any type other than 1 maps to the level reward type.
			WealRewardType rewardType = data.Data.type == 1 ? WealRewardType.Power : WealRewardType.Uplevel;
			HKRequestManager.getInstance ().RequestWealReceiveReward ((byte)rewardType, data.Id);
		}

	}

	#endregion
}
