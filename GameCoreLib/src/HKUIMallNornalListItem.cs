/*
 * Row of three shop cells for the scrolling list. OnSetItemData hides the row for null data, or
 * fills the cells from an HKUIMallNornalListItemModel and hides the empty ones. Clicks on any cell
 * are forwarded through this row's OnItemClick.
 */
using UnityEngine;

/// <summary>
/// 正常商店界面的滑动方格数据
/// </summary>
public class HKUIMallNornalListItem : BaseListItem
{
    public HKUIMallNornalItem item1;
    public HKUIMallNornalItem item2;
    public HKUIMallNornalItem item3;

    /// <summary>
    /// 设置的列表数据
    /// </summary>
    private HKUIMallNornalListItemModel model;

    /// <summary>
    /// 点击回调
    /// </summary>
    public OnClickDelegate OnItemClick;

    public delegate void OnClickDelegate(HKUIMallNornalItem _item);

    private void Awake()
    {
        // Each cell reports to this row, and the row forwards to whatever the page assigns to
        // OnItemClick.
        item1.OnItemClick = OnSingleClickItem;
        item2.OnItemClick = OnSingleClickItem;
        item3.OnItemClick = OnSingleClickItem;
    }

    /// <summary>
    /// 每个位置的数据设置
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    public override void OnSetItemData(int index, object obj)
    {
        // A null entry hides the whole row and skips the base handling.
        gameObject.SetActive(obj != null);

        if (obj == null) { return; }
        InitWityItem(obj as HKUIMallNornalListItemModel);
        base.OnSetItemData(index, obj);
    }

    /// <summary>
    /// 根据列表数据进行商店物品UI初始化
    /// </summary>
    /// <param name="_model"></param>
    public  void InitWityItem(HKUIMallNornalListItemModel _model)
    {
        model = _model;
        //商店方格是否激活
        item1.gameObject.SetActive(null != model.model1);
        item2.gameObject.SetActive(null != model.model2);
        item3.gameObject.SetActive(null != model.model3);

        if (model.model1 != null)
        {
            item1.SetData(model.model1);
        }

        if (model.model2 != null)
        {
            item2.SetData(model.model2);
        }

        if (model.model3 != null)
        {
            item3.SetData(model.model3);
        }
    }
    void OnSingleClickItem(HKUIMallNornalItem _item)
    {
        if (OnItemClick != null)
        {
            OnItemClick(_item);
        }
    }

    #region 缓存消息

    /// <summary>
    /// 购买成功时
    /// </summary>
    /// <param name="_id"></param>
    public bool BuyBack(int _id, int _alreadyBuyNum)
    {
        // Returns false before any data has been set.
        if (model == null)
            return false;

        //判断是否包含该物品
        if (model.model1 != null && model.model1.id == _id)
        {
            // Updates the first matching cell's model and reruns CheckBuyLimit, but does not
            // redraw the cell.
            model.model1.alreadyBuyNum = _alreadyBuyNum;
            model.model1.CheckBuyLimit();
            return true;
        }

        if(model.model2 != null && model.model2.id == _id)
        {
            model.model2.alreadyBuyNum = _alreadyBuyNum;
            model.model2.CheckBuyLimit();
            return true;
        }

        if(model.model3 != null && model.model3.id == _id)
        {
            model.model3.alreadyBuyNum = _alreadyBuyNum;
            model.model3.CheckBuyLimit();
            return true;
        }

        return false;
    }

    #endregion
}
