/*
 * Main guild shop window. It opens on the first left menu tab and fills a UITable with reusable
 * HKGuildShopItem rows through SetData. Buy clicks go to a purchase tips window, and row clicks go
 * to an item information window. For the guild shop type, SetData also stores the refresh cost and
 * count and starts a once-per-second countdown with InvokeRepeating; StopTime cancels it on the
 * next SetData or on close. Level shop lists are cached by type so ShowWin(2) can redraw them, and
 * ChangeItemByBuy and OnGuildDonationChange update only the active rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using XLua;

/// <summary>
/// 公会商店主窗口
/// </summary>
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildShopWindow, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
[Hotfix]
public class HKGuildShopWindow : HKUIWindowBase
{
    public UIButton     m_backButton;       //返回按钮

    public GameObject[] leftMenuList;       //左侧菜单
    public UITable      table;              //展示table
    public UISlider     m_slider;           //滚动条

    public UILabel      labelTime;          //倒计时时间
    public UILabel      labelNum;           //剩余次数
    /// <summary>
    /// Set only when SetData receives the guild shop type.
    /// </summary>
    private int         refreshForDiamond;  //刷新需要钻石数量

    public UIButton     btnRefresh;         //刷新按钮
    private List<HKGuildShopItem> itemList = new List<HKGuildShopItem>();

    /// <summary>
    /// Keyed by shop type. Only level-shop lists are stored here, for ShowWin(2) to replay.
    /// </summary>
    private Dictionary<int, List<ShopItemModel>>  shopModelList = new Dictionary<int, List<ShopItemModel>>();

    /// <summary>
    /// Seconds remaining. UpdatePassTime decreases it by one on each tick.
    /// </summary>
    private long lastTime;          //当前等级倒计时多少秒

    private HKShopBuyItemTips shopBuyItemTips;

    /// <summary>
    /// Set only by SetData for the guild shop type.
    /// </summary>
    private int refreshNum;           //可以刷新次数

    void Start()
    {
        EventDelegate.Add(m_backButton.onClick, OnBtnClick);
        EventDelegate.Add(btnRefresh.onClick, OnBtnClick);
    }


    void Update()
    {

    }

    public override void OnOpen()
    {
        HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().RemoveTipsByType(HKModuleDefine.moduleType.Group, "Purchase new item");
        base.OnOpen();
        OpenLeftMenuClick();
    }

    public override void OnClose()
    {
        StopTime();
        base.OnClose();
    }

    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == m_backButton)
        {
            // Rows are hidden, not destroyed, so a later SetData can reuse them.
            CloseResetList();
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildShopWindow);
        }

        if (btn == btnRefresh)
        {
            // Refresh is checked in this order: remaining count first, then diamonds against
            // refreshForDiamond, then a confirmation dialog whose answer goes to callback.
            if(refreshNum <= 0)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("No more refresh chance"), 0);
                return;
            }
            //刷新判断是刷新按钮判断是否有送的刷新时间和次数
            int currHaveNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond();
            string nameId = "Diamond";
            if(currHaveNum < refreshForDiamond)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} insufficient", nameId), 0);
                return;
            }

            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(callback, string.Format("Spend [77e8ef]{0}{1}[-] to refresh?", refreshForDiamond, nameId), null, "Cancel", "Confirm", NGUIText.Alignment.Center, false,true,true);
        }
    }

    static void callback(bool isYes, object param)
    {
        if (isYes)
        {

        }
    }

    private void UpdatePassTime()
    {
        // Because InvokeRepeating starts with no delay, the first tick decrements at once, so
        // lastTime 60 first shows "00:59". At 0 the label shows "00:00". Ticks from -1 to -5 leave
        // it unchanged, and the repeat is cancelled at -6.
        lastTime--;
        if (lastTime < -5)
        {
            StopTime();
            return;
        }

        if (lastTime < 0)
        {
            return;
        }
        labelTime.text = GetMinTypeBySecond((int)lastTime);
    }

    /// <summary>
    /// Days appear only when above zero, and hours only when above zero. Minutes and seconds are
    /// always two digits. For example, 125 gives "02:05", 3725 gives "01:02:05", and 90061 gives
    /// "1d01:01:01".
    /// </summary>
    private string GetMinTypeBySecond(int second)
    {
        StringBuilder sb = new StringBuilder();

        var ts = new TimeSpan(0, 0, second);

        if (ts.Days > 0)
        {
            sb.AppendFormat("{0}{1}", ts.Days, "d");
        }

        sb.AppendFormat((ts.Hours > 0) ? ts.Hours.ToString("D2") + ":" : string.Empty);
        sb.AppendFormat((ts.Minutes).ToString("D2") + ":");
        sb.AppendFormat((ts.Seconds).ToString("D2"));

        if (second > 0 && sb.Length == 0)
        {
            HKDebug.LogBlue("秒换字符串有误");
        }

        return sb.ToString();
    }

    /// <summary>
    /// 关闭靠近时间更新
    /// </summary>
    public void StopTime()
    {
        CancelInvoke("UpdatePassTime");
    }

    private void OpenLeftMenuClick()
    {
        // If the first tab is already on, setting it to true again would not change its value, so
        // the shop is opened directly. Otherwise the shop opens only through whatever listens for
        // that toggle's change.
        if (leftMenuList[0].GetComponent<UIToggle>().value)//增益
        {
            OnOpenShop();
        }
        else
        {
            leftMenuList[0].GetComponent<UIToggle>().value = true;
        }
    }

    public void OnOpenShop()
    {
        ShowWin(1);
    }

    public void OnOpenLevelShop()
    {
        ShowWin(2);
    }

    private void ShowWin(int showType)
    {
        // The refresh button and the timer are shown only for the guild shop type 1.
        btnRefresh.gameObject.SetActive(showType == 1);
        labelTime.gameObject.SetActive(showType == 1);

        // Type 1 only adjusts visibility here; its rows come from SetData with refresh data. Type
        // 2 with no cached list returns and leaves the current rows as they are.
        if(showType == 2)
        {
            if(shopModelList.ContainsKey(showType) == false)
            {
                return;
            }
            SetData(2, shopModelList[showType], 0, 0, 0);
        }
    }

    public void SetData(int shopType, List<ShopItemModel> _list, int _refreshForDiamond, int _refreshNum, long _refreshLastTime)
    {
        // Cancelling first stops a second InvokeRepeating from stacking on the old one. Non-guild
        // types leave the timer stopped.
        this.StopTime();

        if(shopType == (int)HKUIDefine.GuildShopOpenType.Open_GuildShop)
        {
            lastTime = _refreshLastTime;
            InvokeRepeating("UpdatePassTime", 0.0f, 1.0f);
            refreshForDiamond = _refreshForDiamond;
            refreshNum = _refreshNum;
            labelNum.text = string.Format("[7eadb8]You are [2fdcd6]VIP{0}[-], [c7e8ef]{1}[-] refresh chance left ", HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel, refreshNum);
        }
        else if(shopType == (int)HKUIDefine.GuildShopOpenType.Open_LevelShop)
        {
            shopModelList[shopType] = _list;
        }

        for (int i = 0, n = _list.Count; i < n; i++)
        {
            ShopItemModel tempModel = _list[i];

            HKGuildShopItem item;

            // Rows are reused by index. New ones are loaded, parented to the table and subscribed
            // once, so reused rows never get duplicate handlers.
            if (itemList.Count > i)
            {
                item = itemList[i];
                item.gameObject.SetActive(true);
            }
            else
            {
                
                GameObject go = HKResLoad.GetInstance().Load("GuildShopItem", true, AssetBundleType.Prefab, "HKUI/Prefab/Guild/") as GameObject;
                item = go.GetComponent<HKGuildShopItem>();
                item.transform.parent = table.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;

                //按钮点击监听
                item.OnBuyClick += OnBuyClick;
                UIEventListener.Get(go).onClick += OnItemClick;  //物品点击监听

                itemList.Add(item);
            }

            item.name = tempModel.orderIndex.ToString();
            item.SetData(tempModel);

        }

        //多余的隐藏
        if (itemList.Count > _list.Count)
        {
            for (int i = _list.Count, n = itemList.Count; i < n; i++)
            {
                itemList[i].gameObject.SetActive(false);
            }
        }
        // The table is repositioned after rows are activated or hidden, and the scroll is reset to
        // the top.
        table.Reposition();
        m_slider.value = 0;
    }

    /// <summary>
    /// 购买点击事件
    /// </summary>
    /// <param name="model"></param>
    private void OnBuyClick(ShopItemModel model)
    {
        // The tips component is kept so ChangeItemByBuy can update it while it stays open.
        GameObject infoWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ShopBuyItemTips, false);
        if (null != infoWin)
        {
            shopBuyItemTips = infoWin.GetComponent<HKShopBuyItemTips>();
        }
        shopBuyItemTips.SetData(model, (int)HKUIDefine.ShopOpenType.Open_Guild);
    }


    /// <summary>
    /// 物品点击事件
    /// </summary>
    /// <param name="go"></param>
    private void OnItemClick(GameObject go)
    {
        HKGuildShopItem item = go.GetComponent<HKGuildShopItem>();
        // The item information window opens only when CommonTools.IsShowValid accepts the item id.
        ShowItemTips(item.currModel.item_id);
    }

    /// <summary>
    /// 展示物品Tips
    /// </summary>
    /// <param name="m_itemId"></param>
    private void ShowItemTips(int m_itemId)
    {
        if (!CommonTools.IsShowValid(m_itemId))
        {
            return;
        }

        GameObject child = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemInfomationWindow, false);
        HKUIItemInfomationWindow infoscript = child.GetComponent<HKUIItemInfomationWindow>();
        infoscript.Init(m_itemId);
    }

    /// <summary>
    /// 物品购买后修改界面
    /// </summary>
    /// <param name="id"></param>
    /// <param name="lastNum"></param>
    public void ChangeItemByBuy(int typeId, int id, int lastNum)
    {
        // The tips window is updated only while it is active and showing the same shop item id.
        if(shopBuyItemTips != null && shopBuyItemTips.gameObject.activeInHierarchy && shopBuyItemTips.currModel.id == id)
        {
            shopBuyItemTips.ChangeItemByBuy(lastNum);
        }

        for (int i = 0, n = itemList.Count; i < n; i++)
        {
            HKGuildShopItem item = itemList[i];
            if (!item.gameObject.activeInHierarchy)
            {
                continue;
            }

            // Only the first active row with a matching id gets the new stock and is re-evaluated,
            // and the loop returns after one purchase message.
            if (item.currModel.id == id)
            {
                item.currModel.limit_LastNum = lastNum;
                item.ChangeColor();
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("【{0}】purchased!!", item.currModel.itemDataBase.name_i18n), 0);
                return;
            }
        }
    }

    public void OnGuildDonationChange()
    {
        for (int i = 0, n = itemList.Count; i < n; i++)
        {
            HKGuildShopItem item = itemList[i];
            if (!item.gameObject.activeInHierarchy)
            {
                continue;
            }
            // Hidden rows are skipped; they are recoloured when SetData next calls SetData on
            // them.
            item.SetPriceColor();
        }
    }

    /// <summary>
    /// Hides every active row without clearing itemList, so SetData can reuse the rows.
    /// </summary>
    public void CloseResetList()
    {
        if(itemList.Count == 0)
        {
            return;
        }

        for (int i = 0, n = itemList.Count; i < n; i++)
        {
            HKGuildShopItem item = itemList[i];
            if (item.gameObject.activeInHierarchy)
            {
                item.gameObject.SetActive(false);
            }
        }
    }
}
