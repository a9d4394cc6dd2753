/*
 * Queues bag items worth prompting about, keyed by item id, and shows them one at a time in the
 * quick-tip window. The AddItemModel overloads reject nulls and duplicates and keep a model only
 * if its per-type check passes, then try to show a tip. ShowBetterTip acts only in the main city
 * while the window is closed. GetFirstBetterItem walks the dictionary, drops entries that no
 * longer pass their check and records the first one that does in currShowId. RemoveBetterItemModel
 * and UpdateBetterFirstItem use currShowId to decide whether the window must close or be refilled.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKItemQuickTipManager : HKSingletonMonoBehaviour<HKItemQuickTipManager>
{
	/// <summary>
	/// Item id of the model currently in the window; 0 means none is shown.
	/// </summary>
	private int currShowId;
	/// <summary>
	/// Keyed by itemId, so there is at most one pending tip per item id; Dictionary.Add throws on a
	/// duplicate key, which CheckAddItem rules out first.
	/// </summary>
	private Dictionary<int, HKItemQuickModel> betterList = new Dictionary<int, HKItemQuickModel>();

	public void ClearData()
	{
		this.betterList.Clear();
		this.currShowId = 0;
	}

	public void AddItemModel(int _model_id)
	{
		this.AddItemModel(new HKItemQuickModel(_model_id), false);
	}

	public void AddItemModel(table_item_model _data, bool _justCheckBetterEquip = false)
	{
		this.AddItemModel(new HKItemQuickModel(_data), _justCheckBetterEquip);
	}

	public void AddItemModel(HKItemQuickModel _model, bool _justCheckBetterEquip = false)
	{
		if (!this.CheckAddItem(_model))
		{
			return;
		}
		if (!this.CheckShowItem(_model, _justCheckBetterEquip))
		{
			return;
		}
		this.betterList.Add(_model.itemId, _model);
		this.ShowBetterTip();
	}

	/// <summary>
	/// Skips CheckShowItem, so a TeshuItem model is queued even if its level, recharge or cooldown
	/// check would fail; GetFirstBetterItem drops it later if so.
	/// </summary>
	public void AddItemModelForTeshuItem(table_item_model _data)
	{
		HKItemQuickModel hkitemQuickModel = new HKItemQuickModel(_data);
		if (!this.CheckAddItem(hkitemQuickModel))
		{
			return;
		}
		if (hkitemQuickModel.type == HKItemQuickDefine.ItemQuickType.TeshuItem)
		{
			this.CheckBetterEquip(hkitemQuickModel);
			this.betterList.Add(hkitemQuickModel.itemId, hkitemQuickModel);
			this.ShowBetterTip();
		}
	}

	private bool CheckAddItem(HKItemQuickModel _model)
	{
		if (_model == null)
		{
			return false;
		}
		int itemId = _model.itemId;
		return !this.betterList.ContainsKey(itemId);
	}

	/// <summary>
	/// BetterEquip and TeshuItem are checked whatever _justCheckBetterEquip is; the other three
	/// types can pass only when that flag is false, and any other type returns false.
	/// </summary>
	private bool CheckShowItem(HKItemQuickModel _model, bool _justCheckBetterEquip = false)
	{
		if (_model.type == HKItemQuickDefine.ItemQuickType.BetterEquip)
		{
			return this.CheckBetterEquip(_model);
		}
		HKItemDataL itemDataL = _model.itemDataL;
		if (_model.type == HKItemQuickDefine.ItemQuickType.TeshuItem)
		{
			return this.CheckIsTeshuItem(_model);
		}
		if (!_justCheckBetterEquip)
		{
			if (_model.type == HKItemQuickDefine.ItemQuickType.UseItem)
			{
				return this.CheckIsUseItem(_model);
			}
			if (_model.type == HKItemQuickDefine.ItemQuickType.GrowthMaterial)
			{
				return this.CheckIsGrowthMaterial(_model);
			}
			if (_model.type == HKItemQuickDefine.ItemQuickType.DeityWeapon)
			{
				return this.CheckIsDeityWeapon(_model);
			}
		}
		return false;
	}

	public void ShowBetterTip()
	{
		// Outside the main city, or while a tip is already open, the item stays queued for a later
		// call.
		if (!CommonTools.IsInMainCity())
		{
			return;
		}
		if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ItemQuickTipWindow))
		{
			return;
		}
		HKItemQuickModel firstBetterItem = this.GetFirstBetterItem();
		if (null == firstBetterItem)
		{
			return;
		}
		GameObject gameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemQuickTipWindow, false);
		HKUIItemQuickTipWindow component = gameObject.GetComponent<HKUIItemQuickTipWindow>();
		if (null != component && component.gameObject.activeInHierarchy)
		{
			component.SetData(firstBetterItem);
		}
	}

	private HKItemQuickModel GetFirstBetterItem()
	{
		if (this.betterList.Count == 0)
		{
			this.currShowId = 0;
			return null;
		}
		HKItemQuickModel hkitemQuickModel = null;
		List<int> list = new List<int>();
		// The order of enumeration decides which entry counts as first. Failing keys are collected
		// and removed after the loop, because removing entries during enumeration throws.
		foreach (KeyValuePair<int, HKItemQuickModel> keyValuePair in this.betterList)
		{
			// Entries ahead of the first passing one are re-checked with the flag false; for
			// example, a UseItem whose count fell below tanchuang_num is dropped here.
			if (!this.CheckShowItem(keyValuePair.Value, false))
			{
				list.Add(keyValuePair.Key);
			}
			else
			{
				hkitemQuickModel = keyValuePair.Value;
				break;
			}
		}
		for (int i = 0; i < list.Count; i++)
		{
			this.betterList.Remove(list[i]);
		}
		if (hkitemQuickModel != null)
		{
			this.currShowId = hkitemQuickModel.itemId;
		}
		else
		{
			this.currShowId = 0;
		}
		return hkitemQuickModel;
	}

	public void RemoveBetterItemModel(int _itemId)
	{
		if (this.betterList.Count == 0)
		{
			return;
		}
		// Removing the shown tip closes the window and at once tries to show the next one; an id
		// that is not on screen is only removed.
		if (this.currShowId == _itemId)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemQuickTipWindow, true);
			this.betterList.Remove(_itemId);
			this.ShowBetterTip();
		}
		else if (this.betterList.ContainsKey(_itemId))
		{
			this.betterList.Remove(_itemId);
		}
	}

	/// <summary>
	/// Refreshes the tip only when the changed id is the one on screen. If the window is closed, it
	/// reopens through ShowBetterTip; if nothing queued still passes, the window closes.
	/// </summary>
	public void UpdateBetterFirstItem(int _model_id)
	{
		if (this.betterList.Count == 0)
		{
			return;
		}
		if (this.currShowId != _model_id)
		{
			return;
		}
		if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ItemQuickTipWindow))
		{
			this.ShowBetterTip();
			return;
		}
		HKItemQuickModel firstBetterItem = this.GetFirstBetterItem();
		if (null == firstBetterItem)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemQuickTipWindow, true);
			return;
		}
		GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ItemQuickTipWindow, false);
		HKUIItemQuickTipWindow component = window.GetComponent<HKUIItemQuickTipWindow>();
		if (null != component && component.gameObject.activeInHierarchy)
		{
			component.SetData(firstBetterItem);
		}
	}

	/// <summary>
	/// Passing true limits this bulk scan to BetterEquip and TeshuItem candidates.
	/// </summary>
	public void CheckBagAll()
	{
		List<HKItemDataL> itemsInBag = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetItemsInBag();
		for (int i = 0; i < itemsInBag.Count; i++)
		{
			this.AddItemModel(itemsInBag[i].itemModel, true);
		}
	}

	public void CheckTeshuItemInBag()
	{
		List<HKItemDataL> itemsInBag = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetItemsInBag();
		for (int i = 0; i < itemsInBag.Count; i++)
		{
			this.AddItemModel(itemsInBag[i].itemModel, true);
		}
	}

	private bool CheckBetterEquip(HKItemQuickModel _model)
	{
		if (_model.itemDataL == null)
		{
			return false;
		}
		HKItemDataL itemDataL = _model.itemDataL;
		if (itemDataL.inBody)
		{
			return false;
		}
		if (HKItemQuickDefine.ItemQuickType.BetterEquip != _model.type)
		{
			return false;
		}
		return HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().IsBetter(itemDataL);
	}

	private bool CheckIsUseItem(HKItemQuickModel _model)
	{
		if (_model.itemDataL == null)
		{
			return false;
		}
		HKItemDataL itemDataL = _model.itemDataL;
		if (HKItemQuickDefine.ItemQuickType.UseItem != _model.type)
		{
			return false;
		}
		// Items on cooldown are not offered; otherwise the bag count must reach the table's
		// tanchuang_num, so num 3 against 5 fails.
		if (itemDataL.GetCDState())
		{
			return false;
		}
		return itemDataL.num >= _model.itemData.tanchuang_num;
	}

	private bool CheckIsGrowthMaterial(HKItemQuickModel _model)
	{
		if (_model.itemDataL == null)
		{
			return false;
		}
		HKItemDataL itemDataL = _model.itemDataL;
		return HKItemQuickDefine.ItemQuickType.GrowthMaterial == _model.type && itemDataL.num >= _model.itemData.tanchuang_num;
	}

	private bool CheckIsDeityWeapon(HKItemQuickModel _model)
	{
		return HKItemQuickDefine.ItemQuickType.DeityWeapon == _model.type;
	}

	private bool CheckIsTeshuItem(HKItemQuickModel _model)
	{
		if (_model.itemDataL == null)
		{
			return false;
		}
		HKItemDataL itemDataL = _model.itemDataL;
		table_item_model itemModel = itemDataL.itemModel;
		if (itemModel == null)
		{
			return false;
		}
		if (HKItemQuickDefine.ItemQuickType.TeshuItem != _model.type)
		{
			return false;
		}
		if (itemDataL.GetCDState())
		{
			return false;
		}
		int level = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
		int hasRechargeMoney = HKSingletonMonoBehaviour<HKUIRechargeManager>.GetInstance().hasRechargeMoney;
		// When both limits are set, both must be met; when one is set, only that one counts; when
		// neither is set, the result is false. For example, grade_limit 30 with recharge_limit 0
		// passes at level 30.
		if (itemModel.grade_limit > 0 && itemModel.recharge_limit > 0)
		{
			return level >= itemModel.grade_limit && hasRechargeMoney >= itemModel.recharge_limit;
		}
		if (itemModel.grade_limit > 0)
		{
			return level >= itemModel.grade_limit;
		}
		return itemModel.recharge_limit > 0 && hasRechargeMoney >= itemModel.recharge_limit;
	}
}
