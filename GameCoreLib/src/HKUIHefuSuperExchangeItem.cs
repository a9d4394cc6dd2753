/*
 * Displays one super exchange entry in a list. The row shows a title from the privilege type, the
 * cost item with an owned/required count, and the first reward item. It also shows how many
 * exchanges are used against the limit, plus a button state chosen by the model's type. Both
 * buttons share one click handler that tells them apart with UIButton.current. The exchange button
 * sends a request only for type 3, and the activation button opens SuperTequanWindow.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKUIHefuSuperExchangeItem : BaseListItem
{
	public UILabel labelTitle;
	public HKUIItem itemLeft;
	public UILabel labelLeft;
	public HKUIItem itemRight;
	public HKUIParticleComponent cangetRewardFx;
	public UIButton btnExchange;
	public UIButton btnActivation;
	public GameObject alreadyExchange;
	public UILabel labelNum;

	private HKUIHefuSuperExchangeModel currModel;

	/// <summary>
	/// Reads the hero's property keyed by the entry's coin_type and truncates it to int.
	/// </summary>
	private int currHaveNum
	{
		get
		{
			return (int)HKSpritePropertyDefine.GetPropertyByKey(currModel.data.coin_type, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);
		}
	}

	/// <summary>
	/// Returns 0 when the id is missing from superExchangeDic, and caps the stored count at the
	/// limit: a stored 7 with num 5 gives 5.
	/// </summary>
	private int currExchangeNum
	{
		get
		{
			if (!HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().superExchangeDic.ContainsKey(currModel.data.id))
			{
				return 0;
			}
			int num = HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().superExchangeDic[currModel.data.id];
			if (num > currModel.data.num)
			{
				num = currModel.data.num;
			}
			return num;
		}
	}

	private void Awake()
	{
		EventDelegate.Add(btnExchange.onClick, OnBtnClick);
		EventDelegate.Add(btnActivation.onClick, OnBtnClick);
	}

	public override void OnSetItemData(int index, object obj)
	{
		// A null model hides the row and clears currModel, and base.OnSetItemData runs only for
		// non-null data.
		base.gameObject.SetActive(obj != null);
		if (obj == null)
		{
			currModel = null;
			return;
		}
		InitWityItem(obj as HKUIHefuSuperExchangeModel);
		base.OnSetItemData(index, obj);
	}

	public void InitWityItem(HKUIHefuSuperExchangeModel _model)
	{
		currModel = _model;
		labelTitle.text = string.Format("{0} privilege can exchange", HKDailyGiftDefine.GetSuperExchangeDescByType(currModel.data.tequan_type));
		itemLeft.SetData(currModel.data.show_item_id, CommonTools.HKUIItemType.ShowItemFrom, HKUIDefine.WindowType.HeFuHuoDongWindow);
		// The count uses NGUI colour markup. For example, owning 3 of a required 5 shows 3/5 in
		// H_D53448, and owning 5 or more switches to H_1ECD9B.
		labelLeft.text = $"[{((currHaveNum >= currModel.data.coin_num) ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448)}]{currHaveNum}/{currModel.data.coin_num}[-]";
		List<HKParseItemModel> list = CommonTools.ParseItemConfig(currModel.data.reward_items);
		// Only the first parsed reward is shown, and the reward slot is hidden when the config
		// parses to no items.
		itemRight.gameObject.SetActive(list.Count > 0);
		if (list.Count > 0)
		{
			itemRight.SetData(list[0].itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.HeFuHuoDongWindow).SetItemCountAlone(list[0].numStr);
		}
		labelNum.text = currExchangeNum + "/" + currModel.data.num + " times";
		SetButtonState();
	}

	public void SetButtonState()
	{
		// Type 1 shows activation, 2 or 3 shows exchange, 0 shows the already-exchanged marker,
		// and only 3 plays the effect. Any other value shows none of them.
		int type = currModel.type;
		btnActivation.gameObject.SetActive(type == 1);
		btnExchange.gameObject.SetActive(type == 2 || type == 3);
		alreadyExchange.gameObject.SetActive(type == 0);
		SetCanRewardFxShow(type == 3);
	}

	private void SetCanRewardFxShow(bool _showFx)
	{
		cangetRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", _showFx);
	}

	private void OnBtnClick()
	{
		UIButton current = UIButton.current;
		if (current == btnExchange)
		{
			// The exchange button is also visible for type 2, where it only shows the
			// insufficient-quantity tip.
			if (currModel.type == 3)
			{
				HKRequestDailyGiftManager.HefuSuperExchangeRequest(currModel.data.id);
			}
			else
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient quantity, unable to exchange");
			}
		}
		else if (current == btnActivation)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SuperTequanWindow, false);
		}
	}
}
