/*
 * Static request senders and reply handlers for the mall. Outgoing calls pick a message id by shop
 * kind and send their arguments through HKRequestManager.SendParams. Replies are routed back to
 * the mall window, its hot-sale panel, the count-down window or the buy tip. Reply handlers first
 * look up their window and do nothing when it is missing or the relevant panel is inactive, so
 * late replies for a closed screen are discarded. Hotfix and LuaCallCSharp are XLua attributes
 * that expose the class to Lua.
 */
using System.Collections.Generic;
using XLua;

/// <summary>
/// 商城的请求与服务器返回:热卖、通常商店、倒计时刷新商店。
/// A request goes out under the id its reply comes back with (as the other request managers do);
/// the fields sent, and 101816 for the paid/free refresh, are a guess.
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class HKRequestMallManager
{
    /// <summary>
    /// 请求商店的商品列表:热卖用101801；倒计时刷新商店窗口开着时用101813；其他用101811(带分栏)
    /// </summary>
    public static void RequestMallList(HKMallDefine.MallType _mallType, int _subType = 0)
    {
        if (_mallType == HKMallDefine.MallType.hot)
        {
            // The hot-sale request carries no arguments, and _subType is not sent.
            HKRequestManager.getInstance().SendParams(101801, new object[] { });
            return;
        }
        // While the count-down window is open, the list is requested under its id with the shop
        // type only, without a sub type.
        if (null != GetCountDownWindow(_mallType))
        {
            // The shop type is sent as a byte, so MallType values have to fit in 0-255.
            HKRequestManager.getInstance().SendParams(101813, (byte)_mallType);
            return;
        }
        // Argument order here is shop type, then sub type.
        HKRequestManager.getInstance().SendParams(101811, (byte)_mallType, _subType);
    }

    /// <summary>
    /// 倒计时商店手动刷新
    /// </summary>
    public static void RequstMallCountDownRefresh(HKMallDefine.MallType _mallType)
    {
        HKRequestManager.getInstance().SendParams(101816, (byte)_mallType);
    }

    /// <summary>
    /// 购买:热卖商品回101802，其他商店回101812
    /// </summary>
    public static void BuyShopItem(int _id, int _buyNum, HKMallDefine.MallType _mallType, int _subType)
    {
        if (_mallType == HKMallDefine.MallType.hot)
        {
            HKRequestManager.getInstance().SendParams(101802, (byte)_mallType, _id, _buyNum);
            return;
        }
        // The argument order differs from the hot-sale branch: item id first, then shop type, sub
        // type and count.
        HKRequestManager.getInstance().SendParams(101812, _id, (byte)_mallType, _subType, _buyNum);
    }

    /// <summary>
    /// 101801 热卖列表返回
    /// </summary>
    public static void MallHotListBack(int _lastSecond, List<HKUIMallHotModel> _hotList, List<HKUIMallHotModel> _hotLeiJiList)
    {
        HKUIMallWindow window = GetMallWindow();
        // The reply is dropped unless the hot-sale panel is actually shown; an open mall window
        // alone is not enough.
        if (null == window || !window.mallHot.gameObject.activeInHierarchy)
        {
            return;
        }
        window.mallHot.SetData(_lastSecond, _hotList, _hotLeiJiList);
    }

    /// <summary>
    /// 101802 热卖购买返回:刷新该商品的剩余数量(_listType为1是特权列表)
    /// </summary>
    public static void MallHotBuyBack(HKMallDefine.MallType _mallType, HKUIMallHotModel _hotModel, int _listType)
    {
        if (_mallType != HKMallDefine.MallType.hot || null == _hotModel)
        {
            return;
        }
        HKUIMallWindow window = GetMallWindow();
        if (null == window || !window.mallHot.gameObject.activeInHierarchy)
        {
            return;
        }
        window.mallHot.ChangeSurplusNum(_hotModel, _listType);
    }

    /// <summary>
    /// 101804 单个热卖商品的新价格
    /// </summary>
    public static void Mall_101804_Back(int _id, int _price)
    {
        HKUIMallWindow window = GetMallWindow();
        if (null == window || !window.mallHot.gameObject.activeInHierarchy)
        {
            return;
        }
        var list = window.mallHot.scrollContent.GetDataList();
        for (int i = 0; i < list.Count; i++)
        {
            // Entries that are not hot-sale models fail the as-cast and are skipped. Every entry
            // with the id is updated, not just the first.
            HKUIMallHotModel model = list[i] as HKUIMallHotModel;
            if (null != model && model.id == _id)
            {
                model.sellPrice = _price;
            }
        }
        // The panel is refreshed once, after all matching entries have changed.
        window.mallHot.OnPropertyDefineChange();
    }

    /// <summary>
    /// 101811 通常商店列表返回
    /// </summary>
    public static void Mall_101811Back(HKMallDefine.MallType _mallType, int _subType, List<HKUIMallNornalModel> _list)
    {
        HKUIMallWindow window = GetMallWindow();
        // Unlike the hot-sale replies, this one is passed on whenever the mall window exists,
        // whichever panel is active.
        if (null != window)
        {
            window.SetMallNornalList(_mallType, _subType, _list);
        }
    }

    /// <summary>
    /// 101812 购买返回:_buyNum为该商品的已购买次数
    /// </summary>
    public static void Mall_101812(HKMallDefine.MallType _mallType, int _subType, int _id, int _buyNum)
    {
        HKUIMallWindow window = GetMallWindow();
        // One purchase reply updates the normal panel when it is visible and the count-down window
        // when it is open, since either one may have sent the purchase.
        if (null != window && window.mallNornal.gameObject.activeInHierarchy)
        {
            window.mallNornal.BuyBack(_mallType, _subType, _id, _buyNum);
        }
        HKUIMallCountDownWindow countDownWindow = GetCountDownWindow(_mallType);
        if (null != countDownWindow)
        {
            // The count-down window gets no sub type.
            countDownWindow.BuyBack(_mallType, _id, _buyNum);
        }
    }

    /// <summary>
    /// 101813 倒计时商店列表返回
    /// </summary>
    public static void Mall_101813_Back(HKMallDefine.MallType _mallType, HKUIMallCountDownRefreshModel _refreshModel, List<HKUIMallCountDownModel> _list)
    {
        HKUIMallCountDownWindow window = GetCountDownWindow(_mallType);
        if (null != window)
        {
            window.SetListBack(_mallType, _refreshModel, _list);
        }
    }

    /// <summary>
    /// 101814 单个商品的数据:打开购买框
    /// </summary>
    public static void Mall_101814_Back(HKUIMallNornalModel _model)
    {
        // Uses OpenWindow, so this reply brings up the buy tip itself instead of needing one to be
        // open already.
        HKUIMallBuyTip tip = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIMallBuyTip>(HKUIDefine.WindowType.MallBuyTip);
        if (null != tip)
        {
            tip.SetData(_model);
        }
    }

    /// <summary>
    /// 101815 熔炼完成:商城红点重新检查
    /// </summary>
    public static void MeltingBack()
    {
        HKMallDefine.ResetMallManageWinRed();
    }

    private static HKUIMallWindow GetMallWindow()
    {
        return HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIMallWindow>(HKUIDefine.WindowType.MallWindow, false);
    }

    // The count-down shop window when open; it drops replies for a shop it isn't showing.
    private static HKUIMallCountDownWindow GetCountDownWindow(HKMallDefine.MallType _mallType)
    {
        return HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIMallCountDownWindow>(HKUIDefine.WindowType.MallCountDownWindow, false);
    }
}
