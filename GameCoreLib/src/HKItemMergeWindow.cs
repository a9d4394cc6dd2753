/*
 * Hosts eight merge tabs over two panels: an equipment-suit panel and a gem panel that is restyled
 * for each other merge kind. A tab click runs through OnTabButtonClick to one Show method, which
 * shows the panel through ShowTargetUI (storing it in currUI and calling its Init) and resets the
 * currency bar. Merge results come back as dispatcher events. Their handlers trigger the panel's
 * success step, place the success label, play the delayed success effect and refresh the red-dot
 * tips. The item array from a separate event is read when that effect fires.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using GameCoreLib;

[HKUITypeDefineAttribute(WindowType = HKUIDefine.WindowType.ItemMergeWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKItemMergeWindow : HKUIWindowBase, HKGuideCommpant
{
	public UIButton closeBtn;


	public HKTreaSureManager treasureManager;

	public HKUIMenuItem suitMergeTab; //套装强化
	public HKUIMenuItem gemMergeTab; //宝石合成
	public HKUIMenuItem runeMergeTab; //符文合成
	public HKUIMenuItem shenlianMergeTab;//神炼合成
	public HKUIMenuItem shengxingMergeTab;//升星合成
	public HKUIMenuItem yongbingMergeTab;//佣兵合成
	public HKUIMenuItem huanyiMergeTab;
	public HKUIMenuItem shenshouMergeTab;

	public HKEquipSuitMergeUI suitMergeUI;
	public HKGemMergeUI gemMergeUI;

	public ParticleSystem succeedPar;
	public UILabel succeedLabel;

	/// <summary>
	/// Rebuilt in Awake with only the two panel objects, so ShowTargetUI can toggle only these; a
	/// new panel must be added there too.
	/// </summary>
	[HideInInspector] public List<GameObject> uiList;

	/// <summary>
	/// Stays null until the first ShowTargetUI, which is why CheckAllTips and the merge-all handler
	/// test it.
	/// </summary>
	private HKMergeBaseUI currUI;

	/// <summary>
	/// Set by the item-change event and read as [0] and [1] by ExecuteSucceed; ClearData does not
	/// reset it, so a later success reuses the last array.
	/// </summary>
	private int[] change_item;

	/// <summary>
	/// The window registers with the guide manager in Awake, but both guide callbacks do nothing.
	/// </summary>
	void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
	{
	}

	void HKGuideCommpant.GuideClear()
	{
	}

	void Awake()
	{
		HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, GetType().FullName);
		// The close button is the only button wired to OnBtnClick, which compares UIButton.current
		// against it.
		EventDelegate.Add(closeBtn.onClick, OnBtnClick);

		// Every tab tested in OnTabButtonClick is added here.
		AddTabButton(suitMergeTab);
		AddTabButton(gemMergeTab);
		AddTabButton(runeMergeTab);
		AddTabButton(shenlianMergeTab);
		AddTabButton(shengxingMergeTab);
		AddTabButton(yongbingMergeTab);
		AddTabButton(huanyiMergeTab);
		AddTabButton(shenshouMergeTab);

		uiList = new List<GameObject>();

		uiList.Add(gemMergeUI.gameObject);
		uiList.Add(suitMergeUI.gameObject);

		// Hides the success effect and label so they are not visible before any merge result
		// arrives.
		ClearData();
	}

	protected override void RegisterEvent()
	{
		base.RegisterEvent();

		OnEvent(HKDispatcherEventDefine.Global_Goods_Change_Event,
			obj =>
			{
				// The goods-change handler only casts its argument and returns, so it has no
				// effect.
				var param = obj as HKGoodsChangeEventParamVo;
				if (param == null) return;
			});

		OnEvent(HKDispatcherEventDefine.Global_Item_Merge_Back_Event,
			obj =>
			{
				var param = obj as table_item_composite;
				if (param == null) return;
                // Equipment merge goes to the suit panel with the label parent at (180,0,0). Every
                // other listed type goes to the gem panel at (55,112,0). An unlisted type skips
                // both but still runs ExecuteSucceed and CheckAllTips.
                HKCustomDefine.道具合成 type = (HKCustomDefine.道具合成)param.type;
                if (type == HKCustomDefine.道具合成.装备合成)
                {
                    suitMergeUI.ExecuteSucceed();
                    succeedLabel.transform.parent.localPosition = new Vector3(180, 0, 0);
                }
                else if (type == HKCustomDefine.道具合成.宝石合成)
                {
                    gemMergeUI.ExecuteSucceed();
                    succeedLabel.transform.parent.localPosition = new Vector3(55,112,0);
                }
                else if (type == HKCustomDefine.道具合成.符文合成)
                {
                    gemMergeUI.ExecuteSucceed();
                    succeedLabel.transform.parent.localPosition = new Vector3(55,112,0);
                }
                else if (type == HKCustomDefine.道具合成.升星合成)
                {
                    gemMergeUI.ExecuteSucceed();
                    succeedLabel.transform.parent.localPosition = new Vector3(55,112,0);
                }
                else if (type == HKCustomDefine.道具合成.神炼合成)
                {
                    gemMergeUI.ExecuteSucceed();
                    succeedLabel.transform.parent.localPosition = new Vector3(55,112,0);
                }
                else if (type == HKCustomDefine.道具合成.佣兵碎片合成)
                {
                    gemMergeUI.ExecuteSucceed();
                    succeedLabel.transform.parent.localPosition = new Vector3(55,112,0);
                }else if (type == HKCustomDefine.道具合成.坐骑碎片合成)
                {
                    gemMergeUI.ExecuteSucceed();
                    succeedLabel.transform.parent.localPosition = new Vector3(55,112,0);
                }else if (type == HKCustomDefine.道具合成.翅膀碎片合成)
                {
                    gemMergeUI.ExecuteSucceed();
                    succeedLabel.transform.parent.localPosition = new Vector3(55,112,0);
                }

                // Uses the default 1.5 s delay, so the effect shows at 1.5 s and hides at 2.5 s.
                ExecuteSucceed();
                CheckAllTips();
            });

		OnEvent(HKDispatcherEventDefine.Global_Item_Merge_All_Grade_Back_Event,
			obj =>
			{
				// Merge-all uses no delay and refreshes the current panel's item instead of
				// calling a panel's ExecuteSucceed; with delay 0 the effect hides after 1 s.
				succeedLabel.transform.parent.localPosition = new Vector3(55, 112, 0);
				ExecuteSucceed(0);

				if (currUI!=null)
				{
					currUI.RefreshCurrItem();
				}
				CheckAllTips();
			});

		OnEvent(HKDispatcherEventDefine.Global_Item_Merge_Item_Change_Back_Event,
			obj =>
			{
				// The as-cast leaves change_item null when the argument is not an int[], which
				// turns off the item message in ExecuteSucceed.
				change_item = obj as int[];

			});
	}

	public void ShowTargetUI(GameObject targetUI)
    {
		// The target must carry an HKMergeBaseUI, since Init is called on the result. A target not
		// in uiList leaves every listed panel hidden and its own active state unchanged.
		currUI = targetUI.GetComponent<HKMergeBaseUI>();

		for (int i = 0; i < uiList.Count; i++)
		{
			if(uiList[i].gameObject == targetUI)
            {
				targetUI.gameObject.SetActive(true);
			}
            else
            {
				uiList[i].gameObject.SetActive(false);
			}
		}

		currUI.Init(this);
	}

	public void ShowEquipSuitMergeUI()
	{
		// ShowTargetUI comes before the currency bar update. Every Show method sets the same three
		// currencies and then calls Refresh to redraw the bar.
		ShowTargetUI(suitMergeUI.gameObject);

		treasureManager.treasureDefineList.Clear();
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
		treasureManager.Refresh();
	}

	public void SelectMergeItem()
	{
		// Forwards to the suit panel's bag, even when the gem panel is showing.
		suitMergeUI.bagUI.SelectMergeItem();
	}

	public void ShowGemMergeUI()
	{
		// The style is set before ShowTargetUI, so the panel's Init runs with the merge kind
		// already applied.
		gemMergeUI.SetStyle(HKCustomDefine.道具合成.宝石合成);
		ShowTargetUI(gemMergeUI.gameObject);

		treasureManager.treasureDefineList.Clear();
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
		treasureManager.Refresh();
	}
	public void ShowRuneMergeUI()
	{
        gemMergeUI.SetStyle(HKCustomDefine.道具合成.符文合成);
        ShowTargetUI(gemMergeUI.gameObject);

		treasureManager.treasureDefineList.Clear();
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
		treasureManager.Refresh();
	}

	public void ShowShengXingMergeUI()
	{
        gemMergeUI.SetStyle(HKCustomDefine.道具合成.升星合成);
        ShowTargetUI(gemMergeUI.gameObject);

        treasureManager.treasureDefineList.Clear();
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
		treasureManager.Refresh();
	}

	public void ShowShenLianMergeUI()
	{
        gemMergeUI.SetStyle(HKCustomDefine.道具合成.神炼合成);
        ShowTargetUI(gemMergeUI.gameObject);

        treasureManager.treasureDefineList.Clear();
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
		treasureManager.Refresh();
	}

	public void ShowYongBingMergeUI()
	{
        gemMergeUI.SetStyle(HKCustomDefine.道具合成.佣兵碎片合成);
        ShowTargetUI(gemMergeUI.gameObject);

        treasureManager.treasureDefineList.Clear();
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
		treasureManager.Refresh();
	}

	public void ShowHuanYiMergeUI()
	{
        // The huanyi tab drives the 翅膀碎片合成 style and the shenshou tab the 坐骑碎片合成 style; the names
        // differ.
        gemMergeUI.SetStyle(HKCustomDefine.道具合成.翅膀碎片合成);
        ShowTargetUI(gemMergeUI.gameObject);

        treasureManager.treasureDefineList.Clear();
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
		treasureManager.Refresh();
	}

	public void ShowShenShouMergeUI()
	{
        gemMergeUI.SetStyle(HKCustomDefine.道具合成.坐骑碎片合成);
        ShowTargetUI(gemMergeUI.gameObject);

        treasureManager.treasureDefineList.Clear();
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Gold);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.fenzuan);
		treasureManager.treasureDefineList.Add(HKTreaSureDefine.TreaSureType.Diamond);
		treasureManager.Refresh();
	}
	public void ClearData()
	{
		succeedPar.gameObject.SetActive(false);
		succeedLabel.gameObject.SetActive(false);
		StopAllCoroutines();
	}

	public override void OnOpen()
	{
		base.OnOpen();

		CheckModuleOpen();
		// Selects the first tab on every open, so the shown panel does not carry over between
		// openings.
		SelectTabByIndex(0);
		CheckAllTips();
	}

	public override void OnTabButtonClick(HKUIMenuItem _menuClickItem)
	{
		base.OnTabButtonClick(_menuClickItem);

		// Tests currTabItem, set by the base call above, not the clicked argument.
		if (currTabItem == suitMergeTab)
		{
			ShowEquipSuitMergeUI();
		}
		else if (currTabItem == gemMergeTab)
		{
			ShowGemMergeUI();
		}
		else if (currTabItem == runeMergeTab)
		{
			ShowRuneMergeUI();
		}
		else if (currTabItem == shengxingMergeTab)
		{
			ShowShengXingMergeUI();
		}
		else if (currTabItem == shenlianMergeTab)
		{
			ShowShenLianMergeUI();
		}
		else if (currTabItem == yongbingMergeTab)
		{
			ShowYongBingMergeUI();
		}
		else if (currTabItem == huanyiMergeTab)
		{
			ShowHuanYiMergeUI();
		}
		else if (currTabItem == shenshouMergeTab)
		{
			ShowShenShouMergeUI();
		}
	}

	void OnBtnClick()
	{
		UIButton button = UIButton.current;

		if (button == closeBtn)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ItemMergeWindow, true);
			// After the window closes, the city-side merge tip is rechecked.
			HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckItemMergeTip();
		}
	}

	public void ExecuteSucceed(float _delay= 1.5f)
	{
		// The sound plays at once. The effect and label are hidden first, so a repeated call
		// restarts the effect instead of stacking it.
		HKAudio.Play("Sound_UI_UpgradeLevel", 1f);
		succeedPar.gameObject.SetActive(false);
		succeedLabel.gameObject.SetActive(false);
		// Scheduled as a timer, not a coroutine.
		vp_Timer.In(_delay + 1, () =>
		{
			succeedPar.gameObject.SetActive(false);
			succeedLabel.gameObject.SetActive(false);
		});
		vp_Timer.In(_delay, () =>
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(succeedPar, true, false);
			succeedLabel.gameObject.SetActive(true);
			succeedLabel.alpha = 1;
			// The label starts fully opaque and fades to 0 over 0.7 s, well before the hide timer
			// fires one second after the show.
			TweenAlpha.Begin(succeedLabel.gameObject, .7f, 0);
			if (change_item!=null && change_item.Length > 0)
            {
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().SendGetItemMsg(change_item[0], change_item[1]);
			}
		});
	}

	void CheckAllTips()
	{
		// Only the suit tab's red dot is computed. Four gem-style tabs are forced off, and the
		// yongbing, huanyi and shenshou tabs are left unchanged.
		suitMergeTab.ShowRed(HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().CheckMergeItemTip());
		gemMergeTab.ShowRed(false);
		runeMergeTab.ShowRed(false);
		shengxingMergeTab.ShowRed(false);
		shenlianMergeTab.ShowRed(false);

		if (currUI != null)
		{
			// The shown panel then updates its own tips.
			currUI.CheckAllTips();
		}
	}

	public override void OnClose()
	{
		base.OnClose();
		// Closing hides the success effect and label through ClearData.
		this.ClearData();
	}
}
