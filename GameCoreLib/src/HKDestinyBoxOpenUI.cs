/*
 * Lists what each chest type can yield, for the altar type held by HKDestinyDataManager, as a grid
 * behind three tabs (coin, diamond, V8). Open or ShowGold activates the window and fills the grid;
 * a tab click refills it through SetGridValue, which also highlights that tab. Grid entries are
 * pooled in itemList and reused across refills. Both close paths close the window and then call
 * ShowChest on the data manager, and an item click opens a model view or an item info window
 * depending on the item's kind.
 */
using UnityEngine;
using static HKCustomDefine;
using GameCoreLib;
using GameHotfix.Framework.HKScript;

/// <summary>
/// Registered with the UI manager as the DestinyBoxOpenWindow type on the modal layer, the same
/// type the close handlers pass to CloseWindow.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.DestinyBoxOpenWindow,
    LayerType = WindowLayerType.ModalWindow)]
public class HKDestinyBoxOpenUI : HKUIWindowBase
{

    public UISprite mask;

    public UIGrid grid;

    public GameObject CoinBtn;
    public GameObject diamondBtn;
    public GameObject V8Btn;

    public UISprite CoinBG;
    public UISprite CoinSelected;
    public UILabel CoinName;

    public UISprite DiaBG;
    public UISprite DiaSelected;
    public UILabel DiaName;

    public UISprite V8BG;
    public UISprite V8Selected;
    public UILabel V8Name;

    public GameObject ItemPrefab;
    public UILabel labelChangeTypeTitle;

    public UIButton CloseBtn;

    public GameObject CloseGo;
    /// <summary>
    /// Holds the type last passed to SetGridValue.
    /// </summary>
    private int currLotteryType;

    /// <summary>
    /// Pool of grid entries: it only grows, and entries past the current list length are hidden
    /// rather than destroyed.
    /// </summary>
    private System.Collections.Generic.List<HKDestinyItem> itemList = new System.Collections.Generic.List<HKDestinyItem>();

    public UISlider m_slider;
    /// <summary>
    /// NGUI colour prefixes put in front of the tab names, one for unselected tabs and one for the
    /// selected tab.
    /// </summary>
    private string NormalCol = "[99ADE5]";
    private string SelectedCol = "[c7e9ef]";

    private void Start()
    {
        // The close button and CloseGo lead to the same steps; the three tab buttons share
        // OnBtnClick, which tells them apart by sender.
        EventDelegate.Add(CloseBtn.onClick, OnMaskClick);

        UIEventListener.Get(CloseGo.gameObject).onClick = Close;
        UIEventListener.Get(CoinBtn.gameObject).onClick = OnBtnClick;
        UIEventListener.Get(diamondBtn.gameObject).onClick = OnBtnClick;
        UIEventListener.Get(V8Btn.gameObject).onClick = OnBtnClick;
    }

    void OnMaskClick()
    {
        // The window is closed before ShowChest runs; Close repeats these two steps for the
        // CloseGo listener signature.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DestinyBoxOpenWindow, true);
        HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().ShowChest();
    }

    void Close(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DestinyBoxOpenWindow, true);
        HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().ShowChest();
    }

    void OnBtnClick(GameObject go)
    {
        // A sender that matches none of the three buttons is ignored and the grid keeps its
        // contents.
        if (go == CoinBtn.gameObject)
        {
            SetGridValue(HKDestinyDefine.lotteryGoldType);
        }
        else if (go == diamondBtn.gameObject)
        {
            SetGridValue(HKDestinyDefine.lotteryDiamondType);
        }
        else if (go == V8Btn.gameObject)
        {
            SetGridValue(HKDestinyDefine.lotteryVIPType);
        }
    }

    public void Open()
    {
        base.gameObject.SetActive(true);
        // Opening without a type shows the diamond tab by default.
        SetGridValue(HKDestinyDefine.lotteryDiamondType);
    }

    public void ShowGold()
    {
        base.gameObject.SetActive(true);
        SetGridValue(HKDestinyDefine.lotteryGoldType);
    }

    /// <summary>
    /// The chosen tab hides its BG sprite and shows its Selected sprite, and the other two do the
    /// reverse; any other value changes nothing.
    /// </summary>
    void SelectedShow(int i)
    {
        if (i == HKDestinyDefine.lotteryGoldType)
        {
            CoinBG.gameObject.SetActive(false);
            CoinSelected.gameObject.SetActive(true);
            DiaBG.gameObject.SetActive(true);
            DiaSelected.gameObject.SetActive(false);
            V8BG.gameObject.SetActive(true);
            V8Selected.gameObject.SetActive(false);

            CoinName.text = SelectedCol + "Ruby Chest";
            DiaName.text = NormalCol + "Diamond Chest";
            V8Name.text = NormalCol + "V8 Chest Preview";
        }
        else if (i == HKDestinyDefine.lotteryDiamondType)
        {
            CoinBG.gameObject.SetActive(true);
            CoinSelected.gameObject.SetActive(false);
            DiaBG.gameObject.SetActive(false);
            DiaSelected.gameObject.SetActive(true);
            V8BG.gameObject.SetActive(true);
            V8Selected.gameObject.SetActive(false);

            CoinName.text = NormalCol + "Ruby Chest";
            DiaName.text = SelectedCol + "Diamond Chest";
            V8Name.text = NormalCol + "V8 Chest Preview";
        }
        else if (i == HKDestinyDefine.lotteryVIPType)
        {
            CoinBG.gameObject.SetActive(true);
            CoinSelected.gameObject.SetActive(false);
            DiaBG.gameObject.SetActive(true);
            DiaSelected.gameObject.SetActive(false);
            V8BG.gameObject.SetActive(false);
            V8Selected.gameObject.SetActive(true);

            CoinName.text = NormalCol + "Ruby Chest";
            DiaName.text = NormalCol + "Diamond Chest";
            V8Name.text = SelectedCol + "V8 Chest Preview";
        }
    }

    public void SetGridValue(int _type)
    {
        // The slider is reset to 0 before the grid is refilled.
        m_slider.value = 0;
        SelectedShow(_type);
        currLotteryType = _type;

        System.Collections.Generic.List<EquipLotteryModel> list = new System.Collections.Generic.List<EquipLotteryModel>();

        // The altar type picks the lottery table, and _type is passed to it as the id or type to
        // filter by.
        var currType = HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().jitanType;

        // An altar type with no case leaves the list empty, so every pooled entry is hidden below.
        switch (currType)
        {
            case 祭坛类型.装备祭坛:
				list = DataBaseManager<HKEquipLotteryNewManager, table_equip_lottery>.GetInstance().GetListById(_type);
                break;
        	case 祭坛类型.幻翼祭坛:
				list = DataBaseManager<HKWingLotteryManager, table_wing_lottery>.GetInstance().GetListsByType(_type);
				break;
			case 祭坛类型.佣兵祭坛:
				list = DataBaseManager<HKMercenLotteryManager, table_mercen_lottery>.GetInstance().GetListsByType(_type);
				break;
        }
        

        HKDestinyItem tmpItem;
        EquipLotteryModel tmpItemModel;
        GameObject tmpGo;

        // Example: with 5 pooled entries and 3 rows, entries 0 to 2 are reused and 3 to 4 hidden;
        // with 7 rows, all 5 are reused and 2 new entries are made.
        for (int i = 0, max = list.Count; i < max; i++)
        {
            tmpItemModel = list[i];

            if (itemList.Count > i)
            {
                tmpItem = itemList[i];
            }
            else
            {
                tmpGo = GameObject.Instantiate(ItemPrefab) as GameObject;

                // Parenting under the grid lets grid.Reposition lay the new entry out with the
                // others.
                tmpGo.transform.parent = grid.transform;
                tmpGo.transform.localScale = Vector3.one;
                tmpGo.transform.localPosition = Vector3.one;

                tmpItem = tmpGo.GetComponent<HKDestinyItem>();
                // The click handler is set only when an entry is created, and reused entries keep
                // it.
                tmpItem.OnItemClick = ItemOnClick;
                itemList.Add(tmpItem);
            }

            tmpItem.gameObject.SetActive(true);

            tmpItem.SetData(HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().jitanType, tmpItemModel, 0);
        }

        if (itemList.Count > list.Count)
        {
            for (int i = list.Count, max = itemList.Count; i < max; i++)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }

        // Repositioning after the activation changes lays out only the entries now visible.
        grid.Reposition();
    }

    /// <summary>
    /// Looks up the clicked entry's item by itemId: a pet soul opens the piece view, a pet opens
    /// the model view with 佣兵祭坛 whatever the current altar, and any other kind opens the item info
    /// window.
    /// </summary>
    void ItemOnClick(HKDestinyItem _item)
    {

        var itemModel = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_item.currModel.itemId);
        if (itemModel.kind == (int)ITEM_KIND.PET_SOUL)
        {
            HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().OpenPieceModelShowUI(itemModel);
        }
        else if (itemModel.kind == (int)ITEM_KIND.PET)
        {
            HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().OpenModelShowUI(祭坛类型.佣兵祭坛, _item);
        }
        else
        {
            CommonTools.ShowItemInfoWindow(_item.currModel.itemId);
        }

    }
}
