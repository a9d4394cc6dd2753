/*
 * Shows a mercenary lottery pool as a grid of reusable item cells, with two tab buttons switching
 * between the gold and diamond pools. Open and ShowGold activate the panel and call SetGridValue,
 * which highlights the chosen tab, loads that pool's entries from the lottery table and fills
 * cells. New cells are created only when a pool is longer than any shown before. Clicking a cell
 * routes by the item's kind to the parent recruit window or to the shared item info window, and
 * closing hides the panel and raises onUIClose.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class HKMercenBoxOpenUI : MonoBehaviour
{
    int currLotteryType;
    public UISprite mask;
    public UIGrid grid;
    public UIButton CoinBtn, diamondBtn;
    public UISprite CoinBG, CoinSelected, DiaBG, DiaSelected;
    public GameObject ItemPrefab;
    public UILabel labelChangeTypeTitle;
    public HKMercenRecruitWindow parentWin;
    public delegate void OnUICloseDelegate();
    public OnUICloseDelegate onUIClose = null;
    public delegate void OnItemDetailClickDelegate(HKDestinyItem _item);
    public OnItemDetailClickDelegate OnItemDetailClick = null;
    /// <summary>
    /// Cell pool kept across SetGridValue calls; cells past the current pool's length are hidden
    /// rather than destroyed, so later calls reuse them.
    /// </summary>
    List<HKDestinyItem> itemList = new List<HKDestinyItem>();
    public UIButton CloseBtn;
    public GameObject CloseGo;
    public UISlider m_slider;
    // Hotfix
    [LuaCallCSharp]
    void Start()
    {
        EventDelegate.Add(CoinBtn.onClick, OnBtnClick);
        EventDelegate.Add(diamondBtn.onClick, OnBtnClick);
        EventDelegate.Add(CloseBtn.onClick, OnMaskClick);
        // CloseBtn and a click on CloseGo both hide the panel and raise onUIClose, through two
        // handlers that differ only in signature.
        UIEventListener.Get(CloseGo.gameObject).onClick = Close;
    }

    void OnMaskClick()
    {
        gameObject.SetActive(false);
        if (onUIClose != null)
        {
            onUIClose();
        }
    }

    void Close(GameObject go)
    {
        gameObject.SetActive(false);
        if (onUIClose != null)
        {
            onUIClose();
        }
    }

    void OnBtnClick()
    {
        // UIButton.current is the button whose onClick is being dispatched, so any button other
        // than CoinBtn, here diamondBtn, selects the diamond pool.
        UIButton tmp = UIButton.current;
        if (tmp == CoinBtn)
        {
            SetGridValue(HKDestinyDefine.lotteryGoldType);
        }
        else
        {
            SetGridValue(HKDestinyDefine.lotteryDiamondType);
        }
    }

    public void Open()
    {
        gameObject.SetActive(true);
        // Open always starts on the diamond tab; ShowGold is the entry point that starts on the
        // gold tab.
        SetGridValue(HKDestinyDefine.lotteryDiamondType);
    }

    public void ShowGold()
    {
        gameObject.SetActive(true);
        SetGridValue(HKDestinyDefine.lotteryGoldType);
    }

    void SelectedShow(int i)
    {
        if (i == HKDestinyDefine.lotteryGoldType)
        {
            CoinBG.gameObject.SetActive(false);
            CoinSelected.gameObject.SetActive(true);
            DiaBG.gameObject.SetActive(true);
            DiaSelected.gameObject.SetActive(false);
        }
        else
        {
            CoinBG.gameObject.SetActive(true);
            CoinSelected.gameObject.SetActive(false);
            DiaBG.gameObject.SetActive(false);
            DiaSelected.gameObject.SetActive(true);
        }
    }
    public void SetGridValue(int _type)
    {
        // Resets the scroll slider to its start so a newly loaded pool is not shown scrolled part
        // way.
        m_slider.value = 0;
        SelectedShow(_type);
        currLotteryType = _type;
        List<HKMercenAndItemModel> tmpList = DataBaseManager<HKMercenLotteryManager, table_mercen_lottery>.GetInstance().GetListByType(_type);
        for(int i=0,len= tmpList.Count; i<len; i++)
        {
            HKMercenAndItemModel data = tmpList[i];
            HKDestinyItem item;
            // Reuse the cell at index i if one exists; otherwise instantiate one under the grid
            // and wire its click handler once, at creation.
            if (itemList.Count > i)
            {
                item = itemList[i]; 
            }
            else
            {
                GameObject go = GameObject.Instantiate(ItemPrefab);
                go.transform.parent = grid.transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.one;
                item = go.GetComponent<HKDestinyItem>();
                item.OnItemClick = new HKDestinyItem.OnItemClickDelegate(ItemOnClick);
                itemList.Add(item);
            }
            item.name = data.ItemModelData.id.ToString();
            item.gameObject.SetActive(true);
            item.SetMercenData(data);
        }

        // Example: with 8 cells already created and a pool of 5 entries, cells 5 to 7 are hidden.
        if(itemList.Count > tmpList.Count)
        {
            for(int i = tmpList.Count, len = itemList.Count; i <len; i ++)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }
        // Relay out the grid after the set of active cells has changed.
        grid.Reposition();
    }
    void ItemOnClick(HKDestinyItem _item)
    {
        // Kind 23 goes to the parent window's piece detail, kind 19 to its mercenary display with
        // the cell itself, and any other kind to the shared item info window.
        table_item_model model = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_item.currData.itemId);
        if (model.kind == 23)
        {
            parentWin.pieceDetail.SetData(model);
        }
        else if (model.kind == 19)
        {

            parentWin.showUI.SetMercenData(_item);
        }
        else
        {
            CommonTools.ShowItemInfoWindow(_item.currData.itemId);
        }

    }
}
