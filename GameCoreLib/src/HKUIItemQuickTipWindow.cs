/*
 * Displays one queued quick-tip model and lets the player act on it or dismiss it. The manager
 * calls SetData with its current model, which sets the item, title, button text and stage label by
 * type. The upgrade effect plays only for BetterEquip. Either button reports the model's id back
 * through RemoveBetterItemModel, which closes this window and shows the next queued tip; the
 * action button first sends the type-specific request. Closing schedules a window-show guide check
 * 0.1 seconds later.
 */
using GameCoreLib;
using System;
using UnityEngine;

[GameCoreLib.HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.ItemQuickTipWindow, LayerType = WindowLayerType.Permanent)]
public class HKUIItemQuickTipWindow : HKUIWindowBase, HKGuideCommpant
{
	public UILabel labelTitle;
	public HKUIItem itemUI;
	public UIButton equipBtn;
	public UILabel equipBtnLabel;
	public UIButton closeBtn;
	public ParticleSystem effectUP;
	private HKItemQuickModel currModel;

	public void Awake()
	{
		// Registers with the guide manager under this class's full type name.
		HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, base.gameObject, base.GetType().FullName);
		UIEventListener.Get(this.equipBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnItemClick);
		UIEventListener.Get(this.closeBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
	}

	public override void OnOpen()
	{
		base.OnOpen();
	}

	public override void OnClose()
	{
		base.OnClose();
		HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.1f, delegate
		{
			HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().StartGuide(GuideType.WindowShow, -1);
		});
	}

	private void OnItemClick(GameObject _go)
	{
		this.RequestItem();
		// The request is sent before the id is removed, because RemoveBetterItemModel can call
		// SetData with the next model straight away and replace currModel.
		HKSingletonMonoBehaviour<HKItemQuickTipManager>.GetInstance().RemoveBetterItemModel(this.currModel.itemId);
	}

	private void OnCloseClick(GameObject _go)
	{
		HKSingletonMonoBehaviour<HKItemQuickTipManager>.GetInstance().RemoveBetterItemModel(this.currModel.itemId);
	}

	public void SetData(HKItemQuickModel _model)
	{
		this.currModel = _model;
		// A null model closes the window instead of leaving the earlier content on screen.
		if (this.currModel == null)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemQuickTipWindow, true);
			return;
		}
		// The name label's y is kept, while x moves to 24 when the stage label is shown and back
		// to 0 otherwise, since the same window is reused across types.
		Vector3 localPosition = this.itemUI.labelName.transform.localPosition;
		this.itemUI.SetData(this.currModel.itemData, CommonTools.HKUIItemType.None, HKUIDefine.WindowType.ItemQuickTipWindow);
		if (HKItemQuickDefine.ItemQuickType.BetterEquip == this.currModel.type)
		{
			this.itemUI.SetLabelStage();
			this.itemUI.labelName.transform.localPosition = new Vector3(24f, localPosition.y, 0f);
		}
		else
		{
			this.itemUI.HideLabelStage();
			this.itemUI.labelName.transform.localPosition = new Vector3(0f, localPosition.y, 0f);
		}
		// Only GrowthMaterial and UseItem keep the owned-count text, as their checks depend on
		// that count.
		if (HKItemQuickDefine.ItemQuickType.GrowthMaterial != this.currModel.type && HKItemQuickDefine.ItemQuickType.UseItem != this.currModel.type)
		{
			this.itemUI.labelHaveNum.text = string.Empty;
		}
		this.SetTitle();
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.effectUP, HKItemQuickDefine.ItemQuickType.BetterEquip == this.currModel.type, false);
	}

	private void SetTitle()
	{
		switch (this.currModel.type)
		{
		case HKItemQuickDefine.ItemQuickType.BetterEquip:
			this.labelTitle.text = "New gear";
			CommonTools.SetBtnText(this.equipBtnLabel, "Equip", "    ");
			break;
		case HKItemQuickDefine.ItemQuickType.UseItem:
			this.labelTitle.text = "New item";
			CommonTools.SetBtnText(this.equipBtnLabel, "Use", "    ");
			break;
		case HKItemQuickDefine.ItemQuickType.GrowthMaterial:
			this.labelTitle.text = "New material";
			CommonTools.SetBtnText(this.equipBtnLabel, "Use", "    ");
			break;
		case HKItemQuickDefine.ItemQuickType.DeityWeapon:
			this.labelTitle.text = "New Arms";
			CommonTools.SetBtnText(this.equipBtnLabel, "Equip", "    ");
			break;
		case HKItemQuickDefine.ItemQuickType.TeshuItem:
			this.labelTitle.text = "New item";
			CommonTools.SetBtnText(this.equipBtnLabel, "Use", "    ");
			break;
		}
	}

	private void RequestItem()
	{
		switch (this.currModel.type)
		{
		case HKItemQuickDefine.ItemQuickType.BetterEquip:
			HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().reqUpdatePostion(this.currModel.itemId);
			CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Global_Equip_Quick_Equip_Event, null);
			break;
		case HKItemQuickDefine.ItemQuickType.UseItem:
			CommonTools.UseItem(this.currModel.itemDataL);
			break;
		case HKItemQuickDefine.ItemQuickType.GrowthMaterial:
			this.OpenWinByGrowthMaterial();
			break;
		case HKItemQuickDefine.ItemQuickType.DeityWeapon:
			// For DeityWeapon, the item id is mapped through the shop table before the request is
			// sent.
			HKRequestManager.getInstance().SendParams(106104, new object[]
			{
				DataBaseManager<HKtable_shopManager, table_shop>.GetInstance().GetItemIDByShopID(this.currModel.itemId, 1),
				(byte)1
			});
			break;
		case HKItemQuickDefine.ItemQuickType.TeshuItem:
			CommonTools.UseItem(this.currModel.itemDataL);
			break;
		}
	}

	private void OpenWinByGrowthMaterial()
	{
		// tanchuang_id is a comma list: the first value is the module type whose window opens, and
		// an optional second value picks a tab in it. For example, "12,3" opens module 12's window
		// and selects tab module 3; int.Parse throws on non-numeric parts.
		string tanchuang_id = this.currModel.itemData.tanchuang_id;
		string[] array = tanchuang_id.Split(new char[]
		{
			','
		});
		HKModuleDefine.moduleType moduleType = (HKModuleDefine.moduleType)int.Parse(array[0]);
		// Nothing opens if that module is not open for the player yet.
		if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(moduleType, true))
		{
			return;
		}
		table_model_open moduleOpenDataByModuleId = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(moduleType);
		HKUIWindowBase hkuiwindowBase = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIWindowBase>((HKUIDefine.WindowType)moduleOpenDataByModuleId.model_window_id, false);
		// A tab is selected only when a second value exists and the window actually opened.
		if (array.Length > 1 && null != hkuiwindowBase)
		{
			hkuiwindowBase.SelectTabByModuleType((HKModuleDefine.moduleType)int.Parse(array[1]));
		}
	}

	public void GuideClear()
	{
	}

	public void GuideProgress(HKGuideBaseData _baseData)
	{
	}
}
