/*
 * A mall window whose stock is refreshed either by paying or by free chances that regenerate on a
 * countdown. RefershData stores the mall type, loads that type's shop table row, sets the title,
 * the currency bar, the left button and the 3D model, and then asks the server for the list. The
 * reply arrives through SetListBack, which fills the refresh area with SetRightTop and the item
 * grid with SetRight. A once-per-second InvokeRepeating of UpdatePassTime drives the free-refresh
 * countdown, and ClosePassTime cancels it on open, on close and before each new refresh state.
 * Clicking an item opens the buy tip, and BuyBack updates the matching item after a purchase
 * succeeds.
 */
using DG.Tweening;
using GameCoreLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

/// <summary>
/// The refresh state delivered with each list: the owning mall, the paid or free mode, the paid
/// cost, the free-chance counts, the time until the next free chance, and the cost of refreshing
/// once free chances run out.
/// </summary>
public class HKUIMallCountDownRefreshModel
{
    public HKMallDefine.MallType mallType;
    public int type;                        //刷新类型：1-付费刷新；2-免费刷新
    public int refreshPriceIcon;
    /// <summary>
    /// A value of -1 marks paid refresh as unavailable; SetRightTop then hides the price and
    /// disables the refresh button.
    /// </summary>
    public int refreshPriceNum;
    public int freeMaxRefreshNum;
    public int freeCurrRefreshNum;
    /// <summary>
    /// The starting value for countDown, which UpdatePassTime lowers by one on each one-second
    /// tick.
    /// </summary>
    public int freeRefreshCountDown;
    public int freeRefreshPriceIcon;        //免费刷新所需道具icon
    public int freeRefreshPriceNum;         //免费刷新所需道具数量
}


/// <summary>
/// 积分和协会商店
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MallCountDownWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMallCountDownWindow : HKUIWindowBase
{

    #region 控件声明

    //岁月宝藏控件
    public HKTreaSureManager treasureManager;

    //返回按钮
    public UIButton m_backButton;

    //说明按钮
    public HKShowDescButton btnShowDes;

    //3D模型
    public HKUINativeComponent show3dModel;

    //左侧按钮
    public HKUIParticleComponent cangetRewardFx;           //左侧按钮特效展示组件
    public GameObject leftBtnObj;
    public UIButton btnRongLian;                //洗练按钮

    //刷新
    public UILabel label1;
    public UILabel label2;
    public UISprite spriteRefreshPrice;
    public UILabel labelRefreshPrice;
    public UIButton btnRefresh;

    //列表
    public UIGrid grid;
    public GameObject itemmallItemPrefab;

    //滑动条
    public UISlider slider;

    #endregion

    #region 数据

    /// <summary>
    /// The remaining countdown value, shown in label2 and decremented on each UpdatePassTime tick.
    /// </summary>
    private int countDown;
    private HKMallDefine.MallType currMallType;
    private table_shop_multi_type currTypeData;
    private HKUIMallCountDownRefreshModel currRefreshModel;
    /// <summary>
    /// A pool of item views reused across refreshes; entries beyond the current list are hidden
    /// rather than destroyed.
    /// </summary>
    private List<HKUIMallCountDownItem> items = new List<HKUIMallCountDownItem>();

    #endregion

    #region 公有方法

    private void Awake()
    {
        EventDelegate.Add(m_backButton.onClick, OnBtnClick);
        EventDelegate.Add(btnRefresh.onClick, OnBtnClick);
        EventDelegate.Add(btnRongLian.onClick, OnBtnClick);
    }

    private void OnBtnClick()
    {
        var btn = UIButton.current;
        if (btn == m_backButton)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MallCountDownWindow);
        }
        else if (btn == btnRefresh)
        {
            RequestRefresh();
        }
        else if (btn == btnRongLian)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MeltingWindow);
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();

        // Any countdown left running from an earlier opening is cancelled before the labels are
        // cleared; real content only appears after RefershData and the server reply.
        ClosePassTime();
        ResetAll();

    }

    public override void OnClose()
    {
        base.OnClose();

        ClosePassTime();

        // For the guild mall, closing refreshes the guild shop red mark on the guild main window
        // if that window is found. For every other mall type, it resets the mall management red
        // mark instead.
        if (currMallType == HKMallDefine.MallType.Guild)
        {
            var guildFrame = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIGuildMainWindow>(HKUIDefine.WindowType.GuildMainWindow, false);
            if (null != guildFrame)
                guildFrame.ChangeItemRed(HKModuleDefine.moduleType.GuildShop);
        }
        else
            HKMallDefine.ResetMallManageWinRed();
    }

    private void ResetAll()
    {
        label1.text = string.Empty;
        label2.text = string.Empty;
        spriteRefreshPrice.gameObject.SetActive(false);
        grid.gameObject.SetActive(false);
    }
    #endregion

    #region 逻辑方法

    //外界调用入口：请求服务器数据
    public void RefershData(HKMallDefine.MallType _mallType)
    {
        currMallType = _mallType;

        // The row is looked up by the mall type's integer value, and SetLeftData and the
        // description button read from it.
        currTypeData = DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance().GetTableById((int)currMallType);
        btnShowDes.descId = currTypeData.model_desc_id;
        SetTitle();
        SetLeftData();
        RequestMall();
    }

    public void SetTitle()
    {
        HKMallDefine.SetTitle(titleLabel, currMallType);
        HKMallDefine.SetTreaSure(treasureManager, currMallType);
    }

    private void SetLeftData()
    {
        //左侧按钮
        ShowLeftBtnObj();

        //3d模型
        var avatarId = currTypeData.avatarId;
        var avatarObj = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddAvatarIdToUI(avatarId);
        if (null != avatarObj)
        {
            // The callback passed here destroys the avatar object whenever the native component
            // invokes it.
            show3dModel.SetNativeModel(avatarObj, NativeModelType.RoleModel, (o) =>
            {
                UnityEngine.Object.Destroy(o);
            })
            .SetLocalScale(currTypeData.ui_scale)
            .SetLocalPos(CommonTools.parseParamVector3(currTypeData.ui_postion))
            .SetLocalEulerAngles(CommonTools.parseParamVector3(currTypeData.ui_angle))
            .SetDrag(false);
            if (null != avatarObj.GetComponent<HKPlotNpcAnimatorPlay>())
                avatarObj.GetComponent<HKPlotNpcAnimatorPlay>().PlayRandom();
        }
    }

    public void ShowLeftBtnObj()
    {
        //左侧按钮
        bool showLeftBtn = currMallType == HKMallDefine.MallType.Mojing
        && HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Melting);
        leftBtnObj.SetActive(showLeftBtn);

        if (showLeftBtn)
            SetFxShow(HKSingletonMonoBehaviour<HKMallRedManager>.GetInstance().CheckMeltingRedTip());
    }

    //调用SetFxShow()方法之前需要保证模型是激活状态且按钮激活
    private void SetFxShow(bool _showFx)
    {
        cangetRewardFx.ShowEffect("FX/UI/FX_UI_ZB_Shaoguang_Chang", _showFx);
    }

    //外界调用入口：刷新界面
    public void SetListBack(HKMallDefine.MallType _mallType, HKUIMallCountDownRefreshModel _refreshModel, List<HKUIMallCountDownModel> _list)
    {
        // Replies for a different mall type than the one currently shown are dropped, for example
        // a list that arrives after the window has been switched to another mall.
        if (currMallType != _mallType)
            return;

        SetRightTop(_refreshModel);
        SetRight(_list);
    }

    public void SetRightTop(HKUIMallCountDownRefreshModel _refreshModel)
    {
        // The previous countdown is cancelled first; without this, each call would add another
        // repeating invoke and the countdown would drop more than once per second.
        ClosePassTime();

        currRefreshModel = _refreshModel;

        var priceIcon = 0;
        var priceNum = 0;

        // By default the price is shown and the button enabled; the type branches below then
        // narrow this.
        spriteRefreshPrice.gameObject.SetActive(true);
        CommonTools.SetBtnState(btnRefresh, true);

        if (currRefreshModel.type == 1)
        {
            label1.text = DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance().GetTableById((int)currRefreshModel.mallType).client_refresh_str_i18n;
            label2.text = string.Empty;
            var canRefresh = currRefreshModel.refreshPriceNum != -1;
            spriteRefreshPrice.gameObject.SetActive(canRefresh);
            CommonTools.SetBtnState(btnRefresh, canRefresh);
            if (canRefresh)
            {
                priceIcon = currRefreshModel.refreshPriceIcon;
                priceNum = currRefreshModel.refreshPriceNum;
            }
        }
        else if (currRefreshModel.type == 2)
        {
            label1.text = string.Format("[{2}]Free Refresh Chance ( [{3}]{0}/{1}[-] )",
            currRefreshModel.freeCurrRefreshNum,
            currRefreshModel.freeMaxRefreshNum,
            HKFontColorDefine.H_C7E9EF,
            HKFontColorDefine.H_1ECD9B);
            // While free chances remain, label2 shows "Free", the price sprite is hidden and
            // priceIcon stays 0, so the price block at the end is skipped.
            if (currRefreshModel.freeCurrRefreshNum > 0)
            {
                label2.text = string.Format("[{0}]Free[-]", HKFontColorDefine.H_1ECD9B);
                spriteRefreshPrice.gameObject.SetActive(false);
            }
            else
            {
                label2.text = string.Format("[{1}]( [{2}]{0}[-] ) later free [{3}]+1[-] chance(s)[-]",
                CommonTools.GetTimeStr(currRefreshModel.freeRefreshCountDown),
                HKFontColorDefine.H_4A5C87,
                HKFontColorDefine.H_99ADE5,
                HKFontColorDefine.H_1ECD9B);
                priceIcon = currRefreshModel.freeRefreshPriceIcon;
                priceNum = currRefreshModel.freeRefreshPriceNum;
                //开启倒计时
                countDown = currRefreshModel.freeRefreshCountDown;
                if (countDown > 0)
                {
                    // The zero delay makes the first tick run immediately, showing the full value
                    // before the first decrement.
                    InvokeRepeating("UpdatePassTime", 0f, 1f);
                }
            }
        }

        // This block runs only if the sprite is active in the hierarchy, which also requires its
        // parents to be active. The price turns red when the amount held is below the cost; for
        // example, holding 5 against a cost of 10 shows a red 10.
        if (spriteRefreshPrice.gameObject.activeInHierarchy)
        {
            HKIconManager.SetImage(spriteRefreshPrice, HKAtlasDefine.ITEM_ICON_N, CommonTools.GetIconByAttrType(priceIcon));
            CommonTools.SpriteAdaptationForHeight(spriteRefreshPrice, 40);
            var haveNum = CommonTools.GetHaveNum(CommonTools.GetTreaSureTypeByAttrType(priceIcon));
            labelRefreshPrice.text = string.Format("[{0}]{1}[-]", haveNum < priceNum ? "ff0000" : "00F6FF", priceNum);
        }
    }

    private void SetRight(List<HKUIMallCountDownModel> _list)
    {
        grid.gameObject.SetActive(true);

        HKUIMallCountDownItem item;
        // Pooled views are reused by index. For example, with 6 pooled views and 4 entries, views
        // 0 to 3 get the new data and views 4 and 5 are hidden below.
        for (int i = 0; i < _list.Count; i++)
        {
            if (items.Count > i)
            {
                item = items[i];
            }
            else
            {
                var go = UnityEngine.Object.Instantiate(itemmallItemPrefab);
                item = go.GetComponent<HKUIMallCountDownItem>();
                // Each new view is parented under the grid and then has its local position and
                // scale reset, so it starts at unit scale before Reposition lays it out.
                item.transform.parent = grid.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                item.OnItemClick += OnItemClick;
                items.Add(item);
            }
            item.gameObject.SetActive(true);
            item.SetData(_list[i]);
        }
        if (items.Count > _list.Count)
        {
            for (int i = _list.Count; i < items.Count; i++)
                items[i].gameObject.SetActive(false);
        }
        grid.Reposition();
        // This expects the grid's parent to carry a UIPanel; after the panel is refreshed, the
        // slider returns to the start.
        grid.transform.parent.GetComponent<UIPanel>().Refresh();
        slider.value = 0;
    }

    private void OnItemClick(HKUIMallCountDownItem _item)
    {
        // Sold-out items do not open the buy tip.
        if (_item.GetCurrData().sellOut)
            return;

        HKUIMallCountDownBuyTip frame = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIMallCountDownBuyTip>(HKUIDefine.WindowType.MallCountDownBuyTip);
        frame.SetData(_item.GetCurrData());
    }


    public void RequestMall()
    {
        HKRequestMallManager.RequestMallList(currMallType);
    }

    public void RequestRefresh()
    {
        // An empty str means no confirmation is needed. In type 1, an affordable refresh always
        // asks for confirmation. In type 2, the cost is checked only when no free chances remain,
        // so with free chances left the request is sent directly, and any other type also goes
        // straight to the request.
        var str = string.Empty;
        var currHaveNum = 0;
        var currNeedNum = 0;
        var itemID = DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>.GetInstance().GetTableById((int)currMallType).refresh_need_itemid;
        if (currRefreshModel.type == 1)
        {
            currHaveNum = CommonTools.GetHaveNum(CommonTools.GetTreaSureTypeByAttrType(currRefreshModel.refreshPriceIcon));
            currNeedNum = currRefreshModel.refreshPriceNum;
            if (currHaveNum < currNeedNum)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} insufficient", CommonTools.GetPropertyNameByType(currRefreshModel.refreshPriceIcon)));
                // On a shortfall, a tip names the currency and ShowItemFromTip is given the
                // table's refresh item id and the needed amount.
                CommonTools.ShowItemFromTip(itemID, currNeedNum);
                return;
            }
            else
            {
                str = string.Format("Spend [28E299]{0}[-]{1} to refresh?", currNeedNum, CommonTools.GetPropertyNameByType(currRefreshModel.refreshPriceIcon));
            }
        }
        else if (currRefreshModel.type == 2)
        {
            if (currRefreshModel.freeCurrRefreshNum <= 0)
            {
                currHaveNum = CommonTools.GetHaveNum(CommonTools.GetTreaSureTypeByAttrType(currRefreshModel.freeRefreshPriceIcon));
                currNeedNum = currRefreshModel.freeRefreshPriceNum;
                if (currHaveNum < currNeedNum)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} insufficient", CommonTools.GetPropertyNameByType(currRefreshModel.freeRefreshPriceIcon)));
                    CommonTools.ShowItemFromTip(itemID, currNeedNum);
                    return;
                }
                else
                {
                    str = string.Format("Spend [28E299]{0}[-]{1} to refresh?", currNeedNum, CommonTools.GetPropertyNameByType(currRefreshModel.freeRefreshPriceIcon));
                }
            }
        }

        if (string.IsNullOrEmpty(str))
        {
            HKRequestMallManager.RequstMallCountDownRefresh(currMallType);
        }
        else
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(
            (i, j) =>
            {
                // The refresh is sent only when the dialog's first callback argument is true.
                if (i)
                {
                    HKRequestMallManager.RequstMallCountDownRefresh(currMallType);
                }
            },
             str, null);
        }
    }

    /// <summary>
    /// Prices on visible item views are redrawn. Hidden pooled views are skipped, because SetData
    /// redraws them when they are shown again.
    /// </summary>
    public void OnPropertyDefineChange()
    {
        HKUIMallCountDownItem item;
        for (int i = 0; i < items.Count; i++)
        {
            item = items[i];
            if (item.gameObject.activeInHierarchy)
                item.SetPrice();
        }
    }

    //请求购买成功后调用该方法
    //_alreadyBuyNum:该商品已购买次数
    public void BuyBack(HKMallDefine.MallType _mallType, int _id, int _alreadyBuyNum)
    {
        if (_mallType != currMallType)
            return;

        HKUIMallCountDownItem item;
        for (int i = 0; i < items.Count; i++)
        {
            item = items[i];
            if (!item.gameObject.activeInHierarchy)
                continue;

            if (item.GetCurrData().id == _id)
            {
                // The stored model is updated in place and then redisplayed; only the first
                // visible view whose id matches is touched.
                item.GetCurrData().alreadyBuyNum = _alreadyBuyNum;
                item.SetData(item.GetCurrData());
                break;
            }
        }

        // The left button and its effect are evaluated again after the purchase.
        ShowLeftBtnObj();
    }
    #endregion

    #region 刷新倒计时

    private void ClosePassTime()
    {
        CancelInvoke("UpdatePassTime");
    }

    private void UpdatePassTime()
    {
        // When countDown reaches 0, zero time is shown, ticking stops and the list is requested
        // again so the server can send the new free count. Starting from 3, the ticks show 3, 2
        // and 1, and the fourth tick shows 0 and requests the list.
        if (countDown <= 0)
        {
            label2.text = string.Format("[{1}]( [{2}]{0}[-] ) later free [{3}]+1[-] chance(s)[-]", CommonTools.GetTimeStr(0), HKFontColorDefine.H_4A5C87, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);
            ClosePassTime();
            RequestMall();
        }
        else
        {
            label2.text = string.Format("[{1}]( [{2}]{0}[-] ) later free [{3}]+1[-] chance(s)[-]", CommonTools.GetTimeStr(countDown), HKFontColorDefine.H_4A5C87, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B);
            countDown--;
        }
    }
    #endregion
}
