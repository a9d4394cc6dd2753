/*
 * Runs the destiny (altar lottery) window for one of three altar kinds chosen through SetData.
 * SetData records the kind and sets the diamond lock and title. It asks the server for draw state,
 * initialises the gold, diamond and VIP chests, and after a 0.8 second timer builds that altar's
 * strip of showcase items. Update then scrolls the active strip one unit to the left each frame
 * unless a press is held on it. Chest, box and reward callbacks hide the chest container and
 * treasure bar and hand the flow to HKDestinyDataManager or chestOpenUI. OnOpenUIClose shows both
 * again.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;
using GameHotfix.Framework.HKScript;

/// <summary>
/// Registered with the UI manager as the DestinyWindow type on the modal layer.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DestinyWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKDestinyWindow : HKUIWindowBase, HKGuideCommpant
{
	public UIButton backBtn;
	public UIButton btnBox;

	public GameObject EquipTop;
	public GameObject MercenTop;
	public GameObject WingTop;
	public UIPanel scroll_panel;
	public UIPanel Wscroll_panel;
	public UIPanel Mscroll_panel;
	public UIWrapContent wrapContent;
	public UIWrapContent WwrapContent;
	public UIWrapContent MwrapContent;
	public GameObject wrapItemPrefab;

	public HKDestinyChestItem chest_gold;
	public HKDestinyChestItemDiamond chest_diamond;
	public HKDestinyChestItemVip chest_vip;

	public GameObject chestContainer;
	public HKDestinyChestOpenUI chestOpenUI;

	public HKDestinyTenDetail itemTenDetail;

	public HKTreaSureManager treasureManager;

	public GameObject CoinGo;
	public GameObject DiamondGo;

	public GameObject lockGo;
	public UILabel lockText;

	/// <summary>
	/// Current altar kind. SetData sets it, and Update and the delayed strip builder switch on it
	/// to pick one of the three strips.
	/// </summary>
	public HKCustomDefine.祭坛类型 jitanType;

	/// <summary>
	/// Showcase items already built for each strip. A non-empty list makes the matching
	/// Set*WrapContentData skip rebuilding when the window is reopened.
	/// </summary>
	private List<HKDestinyItem> wrapItemList = new List<HKDestinyItem>();
	private List<HKDestinyItem> WwrapItemList = new List<HKDestinyItem>();
	private List<HKDestinyItem> MwrapItemList = new List<HKDestinyItem>();
	/// <summary>
	/// Shared by all three strips. Any press on a showcase item or a strip's background sets it,
	/// which pauses the auto-scroll in Update until release.
	/// </summary>
	private bool wrapContentPress = false;

	/// <summary>
	/// Handle for the delayed strip build in SetData, so OnClose can cancel it if the window closes
	/// within the 0.8 second delay.
	/// </summary>
	public vp_Timer.Handle timer = new vp_Timer.Handle();

	/// <summary>
	/// Starting local position for every scroll panel, applied again in OnOpen so each opening
	/// restarts the scroll from the same place.
	/// </summary>
	private Vector3 TopPos = new Vector3(-11, -108, 0);

	void Awake()
	{
	}

	void Start()
	{
		// Registers under the type's full name, the same string GetInstanceName returns.
		HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);

		// Both buttons share one handler, and OnBtnClick tells them apart through
		// UIButton.current.
		EventDelegate.Add(backBtn.onClick, OnBtnClick);
		EventDelegate.Add(btnBox.onClick, OnBtnClick);

		chest_vip.OnItemDetailClick = OnItemClick;
		// Limits the treasure bar to the two currencies listed below before refreshing it.
		treasureManager.treasureDefineList.Clear();
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
		treasureManager.Refresh();
		UIEventListener.Get(CoinGo.gameObject).onClick = OnMaskClick;
		UIEventListener.Get(DiamondGo.gameObject).onClick = OnMaskClick;
	}

	public override void OnOpen()
	{
		// Resets the window to its chest view: the open-chest UI hidden, chests and treasure bar
		// shown, and all three strips hidden until the delayed build shows the one for the current
		// altar.
		chestOpenUI.gameObject.SetActive(false);
		OnOpenUIClose();
		EquipTop.gameObject.SetActive(false);
		MercenTop.gameObject.SetActive(false);
		WingTop.gameObject.SetActive(false);
		base.OnOpen();
		// Only scroll_panel is checked, but all three panels are reset together.
		if (scroll_panel != null)
		{
			scroll_panel.transform.localPosition = TopPos;
			Wscroll_panel.transform.localPosition = TopPos;
			Mscroll_panel.transform.localPosition = TopPos;
		}
	}

	public void SetData(HKCustomDefine.祭坛类型 _jitanType)
	{
		jitanType = _jitanType;

		// The module passed to DiamondIsOpen decides whether the lock overlay is shown. The module
		// passed to SetTitle picks the title.
		switch (jitanType)
		{
			case HKCustomDefine.祭坛类型.装备祭坛:
				DiamondIsOpen(HKModuleDefine.moduleType.DestinyForDiamond);
				SetTitle(HKModuleDefine.moduleType.Destiny);
				break;
			case HKCustomDefine.祭坛类型.幻翼祭坛:
				DiamondIsOpen(HKModuleDefine.moduleType.WingForDiamond);
				SetTitle(HKModuleDefine.moduleType.WingForGold);
				break;
			case HKCustomDefine.祭坛类型.佣兵祭坛:
				DiamondIsOpen(HKModuleDefine.moduleType.GodZhaoMu);
				SetTitle(HKModuleDefine.moduleType.NormalZhaoMu);
				break;
		}
		HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().jitanType = _jitanType;
		// Requests this altar's draw state from the server.
		HKRequestManager.getInstance().JitanChouquZhuangtai((byte)_jitanType);

		chest_gold.Init(jitanType, HKDestinyDefine.lotteryGoldType);
		chest_diamond.Init(jitanType, HKDestinyDefine.lotteryDiamondType);
		chest_vip.Init(jitanType, HKDestinyDefine.lotteryVIPType);

		// Strip building waits 0.8 seconds and runs through the cancellable timer handle, so a
		// close before then stops it.
		vp_Timer.In(0.8f, delegate
		{
			switch (jitanType)
			{
				case HKCustomDefine.祭坛类型.佣兵祭坛:
					SetMercenWrapContentData();
					break;
				case HKCustomDefine.祭坛类型.装备祭坛:
					SetWrapContentData();
					break;
				case HKCustomDefine.祭坛类型.幻翼祭坛:
					SetWingWrapContentData();
					break;
			}
		}, timer);
	}

	public void SetWrapContentData()
	{
		EquipTop.gameObject.SetActive(true);
		// The strip is shown on every call but built only once. Later calls return after making
		// EquipTop visible.
		if (wrapItemList != null && wrapItemList.Count > 0)
		{
			return;
		}
		List<EquipLotteryModel> allShowItems = DataBaseManager<HKEquipLotteryNewManager, table_equip_lottery>.GetInstance().GetBoxShowForGoldAndDaimond();

		for (int i = 0, imax = allShowItems.Count; i < imax; i++)
		{
			EquipLotteryModel cModel = allShowItems[i];
			var go = GameObject.Instantiate(wrapItemPrefab);
			go.transform.parent = wrapContent.transform;
			go.transform.localScale = new Vector3(1, 1, 1);
			// Items are laid out left to right by index. For example, with itemSize 120 the third
			// item (i = 2) sits at x = 240.
			go.transform.localPosition = new Vector3(i * wrapContent.itemSize, 0, 0);
			var item = go.GetComponent<HKDestinyItem>();
			item.OnItemClick = OnWrapItemClick;
			wrapItemList.Add(item);
			item.gameObject.SetActive(true);
			item.SetData(jitanType,cModel);
			// Pressing an item pauses auto-scroll, and releasing resumes it.
			UIEventListener.Get(item.gameObject).onPress = delegate (GameObject _g, bool isPress)
			{
				wrapContentPress = isPress;
			};
		}
		// The panel is taken from the wrap content's parent. Update reads it, and its parent
		// object also gets the press listener so drags on the background pause scrolling.
		scroll_panel = wrapContent.transform.parent.GetComponent<UIPanel>();
		UIEventListener.Get(scroll_panel.transform.parent.gameObject).onPress = delegate (GameObject _g, bool isPress)
		{
			wrapContentPress = isPress;
		};
	}

	/// <summary>
	/// Same as SetWrapContentData, but fills the mercenary strip from the mercenary lottery table's
	/// top-show items.
	/// </summary>
	public void SetMercenWrapContentData()
	{
		MercenTop.gameObject.SetActive(true);
		if (MwrapItemList != null && MwrapItemList.Count > 0)
		{
			return;
		}
		List < EquipLotteryModel > allShowItems = DataBaseManager<HKMercenLotteryManager, table_mercen_lottery>.GetInstance().GetTopShowItems();

		for (int i = 0, imax = allShowItems.Count; i < imax; i++)
		{
			EquipLotteryModel cModel = allShowItems[i];
			var go = GameObject.Instantiate(wrapItemPrefab);
			go.transform.parent = MwrapContent.transform;
			go.transform.localScale = new Vector3(1, 1, 1);
			go.transform.localPosition = new Vector3(i * MwrapContent.itemSize, 0, 0);
			var item = go.GetComponent<HKDestinyItem>();
			item.OnItemClick = OnWrapItemClick;
			MwrapItemList.Add(item);
			item.gameObject.SetActive(true);
			item.SetData(jitanType, cModel);
			UIEventListener.Get(item.gameObject).onPress = delegate (GameObject _g, bool isPress)
			{
				wrapContentPress = isPress;
			};
		}
		Mscroll_panel = MwrapContent.transform.parent.GetComponent<UIPanel>();
		UIEventListener.Get(Mscroll_panel.transform.parent.gameObject).onPress = delegate (GameObject _g, bool isPress)
		{
			wrapContentPress = isPress;
		};
	}

	/// <summary>
	/// Same as SetWrapContentData, but fills the wing strip from the wing lottery table's top-show
	/// items.
	/// </summary>
	public void SetWingWrapContentData()
	{
		WingTop.gameObject.SetActive(true);
		if (WwrapItemList != null && WwrapItemList.Count > 0)
		{
			return;
		}
		List < EquipLotteryModel > allShowItems = DataBaseManager<HKWingLotteryManager, table_wing_lottery>.GetInstance().GetTopShowItems();

		for (int i = 0, imax = allShowItems.Count; i < imax; i++)
		{
			EquipLotteryModel cModel = allShowItems[i];
			var go = GameObject.Instantiate(wrapItemPrefab);
			go.transform.parent = WwrapContent.transform;
			go.transform.localScale = new Vector3(1, 1, 1);
			go.transform.localPosition = new Vector3(i * WwrapContent.itemSize, 0, 0);
			var item = go.GetComponent<HKDestinyItem>();
			item.OnItemClick = OnWrapItemClick;
			WwrapItemList.Add(item);
			item.gameObject.SetActive(true);
			item.SetData(jitanType, cModel);
			UIEventListener.Get(item.gameObject).onPress = delegate (GameObject _g, bool isPress)
			{
				wrapContentPress = isPress;
			};
		}
		Wscroll_panel = WwrapContent.transform.parent.GetComponent<UIPanel>();
		UIEventListener.Get(Wscroll_panel.transform.parent.gameObject).onPress = delegate (GameObject _g, bool isPress)
		{
			wrapContentPress = isPress;
		};
	}

	void OnWrapItemClick(HKDestinyItem _item)
	{
		// The item's table kind picks the preview. Fragments open the piece model view, mercenary
		// cards open the mercenary model view, and any other kind opens the generic item info
		// window.
		var tempData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_item.currModel.itemId);
		if (tempData.kind == (int)HKItemType.hechengsui)
		{
			HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().OpenPieceModelShowUI(tempData, null);
		}
		else if (tempData.kind == (int)HKItemType.MercenCard)
		{
			HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().OpenModelShowUI(HKCustomDefine.祭坛类型.佣兵祭坛, _item, null, false);
		}
		else
		{
			CommonTools.ShowItemInfoWindow(_item.currModel.itemId);
		}
	}

	public void DiamondIsOpen(HKModuleDefine.moduleType _type)
	{
		// The table row is read only for its unlock level, which appears in the lock text when the
		// module is still closed.
		var _tempData = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(_type);
		bool ifmodelOpen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_type);
		if (ifmodelOpen)
		{
			lockGo.gameObject.SetActive(false);
		}
		else
		{
			lockGo.gameObject.SetActive(true);
			lockText.text = string.Format(HKI18NDefine.kaiqi, _tempData.unlock_level);
		}
	}

	public override void OnClose()
	{
		base.OnClose();
		if (timer != null)
		{
			// Cancels a pending strip build. The handle is then cleared.
			timer.Cancel();
			timer = null;
		}
	}

	void OnBtnClick()
	{
		UIButton btn = UIButton.current;
		if (btn == backBtn)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DestinyWindow, true);
			// After the window closes, the data manager is asked to refresh the window beneath it.
			HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().RefershParentWindow();
		}
		else
		if (btn == btnBox)
		{
			OnBoxOpen();
		}
	}

	void OnMaskClick(GameObject go)
	{
		// The coin area opens the box UI with argument 1. Any other object this handler is
		// attached to (DiamondGo) goes through OnBoxOpen, which passes 2.
		if (go == CoinGo)
		{
			chestContainer.SetActive(false);
			treasureManager.gameObject.SetActive(false);
			chestOpenUI.gameObject.SetActive(false);
			HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().OpenBoxOpenUI(1);
		}
		else
		{
			OnBoxOpen();
		}
	}

	public void SetData()
	{
	}

	/// <summary>
	/// Hides chests and treasure bar before the data manager opens the box UI. OnOpenUIClose undoes
	/// the hiding.
	/// </summary>
	public void OnBoxOpen()
	{
		chestContainer.SetActive(false);
		treasureManager.gameObject.SetActive(false);
		HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().OpenBoxOpenUI(2);
	}
	public void OnOpenUIClose()
	{
		chestContainer.SetActive(true);
		treasureManager.gameObject.SetActive(true);
	}
	/// <summary>
	/// Moves the active panel left by one unit per frame and shifts clipOffset by the same amount
	/// the other way, so the clip area stays fixed while the items slide. For example, x = -11
	/// becomes -12 and clipOffset.x becomes 12 + 130 = 142. The speed depends on frame rate, and a
	/// null panel (strip not built yet) ends the frame early.
	/// </summary>
	void Update()
	{
		switch (jitanType)
		{
			case HKCustomDefine.祭坛类型.佣兵祭坛:
				if (Mscroll_panel == null)
				{
					return;
				}
				if (!wrapContentPress)
				{
					var pos = Mscroll_panel.transform.localPosition;
					Mscroll_panel.transform.localPosition = new Vector3(pos.x - 1, pos.y, pos.z);
					Mscroll_panel.clipOffset = new Vector2(Mscroll_panel.transform.localPosition.x * -1 + 130, 0);
				}

				break;
			case HKCustomDefine.祭坛类型.装备祭坛:
				if (scroll_panel == null)
				{
					return;
				}
				if (!wrapContentPress)
				{
					var pos = scroll_panel.transform.localPosition;
					scroll_panel.transform.localPosition = new Vector3(pos.x - 1, pos.y, pos.z);
					scroll_panel.clipOffset = new Vector2(scroll_panel.transform.localPosition.x * -1 + 130, 0);
				}
				break;
			case HKCustomDefine.祭坛类型.幻翼祭坛:
				if (Wscroll_panel == null)
				{
					return;
				}
				if (!wrapContentPress)
				{
					var pos = Wscroll_panel.transform.localPosition;
					Wscroll_panel.transform.localPosition = new Vector3(pos.x - 1, pos.y, pos.z);
					Wscroll_panel.clipOffset = new Vector2(Wscroll_panel.transform.localPosition.x * -1 + 130, 0);
				}
				break;

		}

	}

	public void UpdateChestItem()
	{
		// Tells each of the three chests to refresh its button state.
		chest_diamond.RefreshBtnState();
		chest_gold.RefreshBtnState();
		chest_vip.RefreshBtnState();
	}

	void OnItemClick(HKDestinyItem _item)
	{
		var go = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemInfomationWindow, false);
		var window = go.GetComponent<HKUIItemInfomationWindow>();
		window.Init(_item.currModel.TableEquipLotteryData.item_id);
	}

	public void OnChestOpen(int _type, Action _action)
	{
		HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().CloseItemDetailUI();
		chestContainer.SetActive(false);
		treasureManager.gameObject.SetActive(false);
		// The gold lottery type opens a 金币宝箱. Every other type, including VIP, opens a 钻石宝箱.
		chestOpenUI.Open(_type == HKDestinyDefine.lotteryGoldType ? HKCustomDefine.宝箱类型.金币宝箱 : HKCustomDefine.宝箱类型.钻石宝箱, _action);
	}

	public void OnOpenDestinyBack(int _type, List<RewardItem> _list)
	{
		// Results are ignored while the chest-open animation UI is still active in the hierarchy.
		if (chestOpenUI.gameObject.activeInHierarchy)
		{
			return;
		}
		chestContainer.SetActive(false);
		treasureManager.gameObject.SetActive(false);
		// A single reward opens the one-item detail view. Any other count, including an empty
		// list, goes to the ten-item detail view.
		if (_list.Count == 1)
		{
			HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().OpenItemOneDetailUI(_list[0], _type);
		}
		else
		{
			HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().OpenItemTenDetailUI(_list, _type);
		}
	}

	public void GuideProgress(HKGuideBaseData _baseData)
	{
	}

	public void GuideClear()
	{
	}

	public string GetInstanceName()
	{
		return GetType().FullName;
	}
}
