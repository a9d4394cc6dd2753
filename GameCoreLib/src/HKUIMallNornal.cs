/*
 * Drives the normal mall page. Open clears the selection, builds the label tabs for a mall type
 * and selects the first tab, and that tab click sends a list request through HKRequestMallManager.
 * SetData accepts item lists only for the current mall type and tab, packs them into rows of three
 * for the AdvenceListContent, and routes clicks on row cells back here, so one item is highlighted
 * and shown in HKUIItemBuy. BuyBack and OnPropertyDefineChange update bought counts and prices on
 * the loaded list data. The current mall type, tab and item are the state shared between these
 * calls.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 正常商店显示物品界面
/// </summary>
public class HKUIMallNornal : MonoBehaviour
{
    /// <summary>
    /// 标签表
    /// </summary>
    public UITable tableType;
    /// <summary>
    /// 标签类型预制件
    /// </summary>
    public GameObject itemTypePrefab;
    /// <summary>
    /// 物品列表
    /// </summary>
    public AdvenceListContent m_wrap;
    /// <summary>
    /// 物品购买UI
    /// </summary>
    public HKUIItemBuy itemBuyUI;

    /// <summary>
    /// 当前选中的标签对象
    /// </summary>
    private HKUIMallTypeItem currTypeItem = null;
    /// <summary>
    /// 当前选中的物品对象
    /// </summary>
    private HKUIMallNornalItem currItem = null;
    /// <summary>
    /// 标签对象池
    /// </summary>
    private List<HKUIMallTypeItem> typeItems = new List<HKUIMallTypeItem>();

    /// <summary>
    /// 当前商城类型
    /// </summary>
    private HKMallDefine.MallType currMallType;

    /// <summary>
    /// 开启该界面
    /// </summary>
    public void Open(HKMallDefine.MallType _mallType)
    {
        // Must run before SetTypeData, because it clears currTypeItem. Otherwise the first-tab
        // click at the end of SetTypeData could match the old selection and return early without
        // sending a new request.
        ResetAll();
        currMallType = _mallType;
        //刷新界面
        SetTypeData();
        // Passes the opened mall type to HKMallRedManager.SetParentRedNone.
        HKSingletonMonoBehaviour<HKMallRedManager>.GetInstance().SetParentRedNone(currMallType);
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void ResetAll()
    {
        if (null != currItem)
        {
            currItem.ChangeSelected(false);
        }
        currItem = null;

        if (null != currTypeItem)
        {
            currTypeItem.ChangeSelected(false);
        }
        currTypeItem = null;

        itemBuyUI.SetData(null);

        // The item list stays hidden until SetData receives rows for the newly selected tab.
        m_wrap.gameObject.SetActive(false);
    }

    /// <summary>
    /// 关闭该界面
    /// </summary>
    public void OnClose()
    {
    }

    #region 物品详细栏相关

    /// <summary>
    /// 设置物品列表
    /// </summary>
    public void SetData(HKMallDefine.MallType _mallType, int _subType, List<HKUIMallNornalModel> _list)
    {
        // Drops any list whose mall type or label id differs from the selected tab, so data for a
        // tab the user has left is not shown.
        if (_mallType != currMallType || currTypeItem.GetData().lable_id != _subType)
        {
            return;
        }

        //小于等于1个物品不需要排序
        if (_list.Count > 1)
        {
            //对列表中的物品进行排序
            _list = _list.OrderBy(l => l.orderId).ToList();
        }

        // Stable sort by orderId. Items with equal orderId keep their incoming order.
        m_wrap.gameObject.SetActive(true);

        List<HKUIMallNornalListItemModel> modelList = new List<HKUIMallNornalListItemModel>();
        //每组物品的数据
        HKUIMallNornalListItemModel itemModel = null;
        HKUIMallNornalModel shopModel;
        for (int i = 0; i < _list.Count; i++)
        {
            shopModel = _list[i];

            // Positions fill three cells per row. With 5 items: i=0 opens row A as model1, i=1
            // goes to model2 because (1-1)%3==0, i=2 goes to model3. i=3 opens row B, and i=4 goes
            // to its model2, so B.model3 stays null.
            if (i % 3 == 0)
            {
                itemModel = new HKUIMallNornalListItemModel();
                itemModel.model1 = shopModel;
                modelList.Add(itemModel);
            }
            else if ((i - 1) % 3 == 0)
            {
                itemModel.model2 = shopModel;
            }
            else
            {
                itemModel.model3 = shopModel;
            }
        }

        // Cleared so the next OnItemClick, including the one from OnReady, is not skipped by the
        // same-item check.
        currItem = null;

        m_wrap.setData(modelList.ConvertAll<object>(l => l));

        var itemList = m_wrap.getItemList();
        for(int i = 0, len = itemList.Count; i < len; i++)
        {
            HKUIMallNornalListItem item = itemList[i] as HKUIMallNornalListItem;
            // The delegate takes an HKUIMallNornalItem, so this binds the cell overload of
            // OnItemClick. Cell clicks arrive through HKUIMallNornalListItem.OnSingleClickItem.
            item.OnItemClick = OnItemClick;
        }

        //列表第一次加载完成时调用
        if (m_wrap.onReady == null)
        {
            // The handler is added only while onReady has no subscribers, so repeated SetData
            // calls do not stack extra OnReady calls.
            m_wrap.onReady += OnReady;
        }
    }

    /// <summary>
    /// 列表第一次加载完成时
    /// </summary>
    private void OnReady()
    {
        // Scrolls back to the first row and redraws before reading row 0.
        m_wrap.index = 0;
        m_wrap.PanelInvalidate();

        // Auto-selects the first cell of the first row. With no row, the buy panel is cleared.
        BaseListItem baseItem = m_wrap.GetItem(0);
        if (baseItem != null)
        {
            OnItemClick(baseItem);
        }
        else
        {
            itemBuyUI.SetData(null);
        }
    }

    /// <summary>
    /// 点击详细栏物品时
    /// </summary>
    /// <param name="_baseItem"></param>
    void OnItemClick(BaseListItem _baseItem)
    {
        HKUIMallNornalListItem item = _baseItem as HKUIMallNornalListItem;
        // A row-level click always resolves to its first cell, item1.
        OnItemClick(item.item1);
    }
    /// <summary>
    /// 点击详细栏物品时
    /// </summary>
    /// <param name="_item"></param>
    void OnItemClick(HKUIMallNornalItem _item)
    {
        // Clicking the already-selected cell does nothing, so the buy panel is not reset.
        if (currItem == _item)
        {
            return;
        }

        if (currItem != null)
        {
            //上一个取消选择
            currItem.ChangeSelected(false);
        }

        currItem = _item;

        if (null != currItem)
        {
            //选中当前点击物品
            currItem.ChangeSelected(true);

            //显示购买栏
            itemBuyUI.SetData(currItem.GetCurrData());
        }
        else
        {
            itemBuyUI.SetData(null);
        }
    }

    #endregion

    #region 标签相关

    /// <summary>
    /// 设置标签数据
    /// </summary>
    public void SetTypeData()
    {
        // Label rows are fetched by the mall type cast to int.
        List<table_shop_multi_lable> datas = DataBaseManager<HKShopMultiLabelManager, table_shop_multi_lable>.GetInstance().GetList((int)currMallType);

        for (int i = 0; i < datas.Count; i++)
        {
            HKUIMallTypeItem item;

            // Tab objects are pooled. Existing ones are reused by index, and new ones are created
            // only when this type has more labels than any earlier one.
            if (typeItems.Count > i)
            {
                item = typeItems[i];
            }
            else
            {
                GameObject go = GameObject.Instantiate(itemTypePrefab) as GameObject;
                item = go.GetComponent<HKUIMallTypeItem>();
                item.transform.parent = tableType.transform;

                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;

                // The click handler is added only when the tab is created, so reused tabs keep one
                // subscription.
                UIEventListener.Get(go).onClick += OnTypeItemClick;

                typeItems.Add(item);
            }
            item.gameObject.SetActive(true);
            item.SetData(datas[i]);
        }

        // Surplus pooled tabs are hidden instead of destroyed. For example, 5 pooled tabs and 3
        // labels hide indices 3 and 4.
        if (typeItems.Count > datas.Count)
        {
            for (int i = datas.Count, len = typeItems.Count; i < len; i++)
            {
                typeItems[i].gameObject.SetActive(false);
            }
        }

        tableType.Reposition();

        // Selecting the first tab issues the list request for it.
        OnTypeItemClick(typeItems[0].gameObject);
    }

    /// <summary>
    /// 点击标签时
    /// </summary>
    /// <param name="_go"></param>
    void OnTypeItemClick(GameObject _go)
    {
        HKUIMallTypeItem item = _go.GetComponent<HKUIMallTypeItem>();
        if (currTypeItem == item)
        {
            return;
        }

        if (currTypeItem != null)
        {
            //上一个取消选择
            currTypeItem.ChangeSelected(false);
        }

        currTypeItem = item;
        //选中当前点击标签
        currTypeItem.ChangeSelected(true);

        // The request uses the tab's own shop_type and lable_id. The reply is checked against
        // these in SetData and BuyBack.
        HKRequestMallManager.RequestMallList((HKMallDefine.MallType)currTypeItem.GetData().shop_type, currTypeItem.GetData().lable_id);
    }

    #endregion

    #region 缓存消息

    /// <summary>
    /// 购买成功
    /// </summary>
    public void BuyBack(HKMallDefine.MallType _mallType, int _subType, int _id, int _alreadyBuyNum)
    {
        // Same current-tab filter as SetData.
        if (_mallType != currMallType || currTypeItem.GetData().lable_id != _subType)
        {
            return;
        }

        //将当前界面的所有需要刷新的物品刷新
        if (currItem.GetCurrData().id == _id)
        {
            // The selected cell's model is updated in place. ResetData redraws it, but its SetData
            // turns the highlight off, so it is turned back on and the buy panel reloads.
            currItem.GetCurrData().alreadyBuyNum = _alreadyBuyNum;
            currItem.ResetData();
            currItem.ChangeSelected(true);
            itemBuyUI.SetData(currItem.GetCurrData());
        }
        else
        {
            //判断是否包含该物品
            List<object> items = m_wrap.GetDataList();
            HKUIMallNornalListItemModel item = null;
            for (int i = 0, len = items.Count; i < len; i++)
            {
                item = items[i] as HKUIMallNornalListItemModel;
                // The || short-circuits, so at most one cell per row is updated, and the loop
                // stops at the first row that matched. BuyBackModel only stores the count.
                // Redrawing is left to RefReshItem.
                if (item != null && (BuyBackModel(item.model1, _id, _alreadyBuyNum) || BuyBackModel(item.model2, _id, _alreadyBuyNum) || BuyBackModel(item.model3, _id, _alreadyBuyNum)))
                {
                    m_wrap.RefReshItem(item);
                    break;
                }
            }
        }
    }

    private static bool BuyBackModel(HKUIMallNornalModel _model, int _id, int _alreadyBuyNum)
    {
        if (_model == null || _model.id != _id)
        {
            return false;
        }
        _model.alreadyBuyNum = _alreadyBuyNum;
        return true;
    }

    /// <summary>
    /// 收到属性变化消息时刷新该界面的价格
    /// </summary>
    public void OnPropertyDefineChange()
    {
        List<object> items = m_wrap.GetDataList();
        HKUIMallNornalListItemModel item = null;
        for (int i = 0, len = items.Count; i < len; i++)
        {
            item = items[i] as HKUIMallNornalListItemModel;
            // Every row is redrawn so each price colour matches the currency now owned. The buy
            // panel then refreshes its own amount.
            m_wrap.RefReshItem(item);
        }

        itemBuyUI.SetBuyNum();
    }

    #endregion
}
