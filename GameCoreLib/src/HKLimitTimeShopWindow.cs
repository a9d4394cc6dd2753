/*
 * A modal window lists limited-time shop goods in a grid of reusable item views, opens an
 * item-info or buy window when an item is clicked, updates a row after a purchase, and counts down
 * to the end of the event. SetData reuses cached views by index, creates and wires new ones only
 * when the list is longer than the cache, and hides any surplus. OnOpen works out the remaining
 * seconds and hands them to SetTime, which runs UpdatePassTime once per second until expiry or
 * OnClose. The shopBuyItemTips reference is shared: Awake looks it up, BuyShopGoods replaces it,
 * and ChangeItemByBuy reads it.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[GameCoreLib.HKUITypeDefine(WindowType=HKUIDefine.WindowType.LimitTimeShopWindow, LayerType=WindowLayerType.ModalWindow)]
public class HKLimitTimeShopWindow : HKUIWindowBase {
    public UIButton closeBtn;
    public UIGrid item_grid;
    public UISlider slider;
    public UILabel tipLabel;
    public UISprite bottom_space_Sp;
    public GameObject itemPrefab;
    public HKShopBuyItemTips shopBuyItemTips;
    private List<ShopItemModel> dataList;
    private HKSimpleTicks validityTicks;
    private float lastTime;
    private float totalTime;
    private List<HKShopItem> cacheItemList = new List<HKShopItem>();

    private void Awake()
    {
        EventDelegate.Add(this.closeBtn.onClick, new EventDelegate.Callback(this.OnWinClose));
        this.SetShopTipsWin();
    }

    private void OnWinClose()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.LimitTimeShopWindow, true);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Despite its name, passTime holds the time remaining: validity minus the time elapsed
        // since the mark. For example, a validity of 7200 with a mark at 100 and Time.time at 1300
        // gives 6000 seconds.
        float passTime = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().limitTimeShopValidityTime - (Time.time - HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().limitTimeShopTimeMark);
        SetTime(passTime);
    }

    public override void OnClose()
    {
        base.OnClose();
        // The countdown repeat is stopped here so that it does not keep running while the window
        // is closed.
        CancelInvoke("UpdatePassTime");
    }

    public void SetShopTipsWin()
    {
        // The lookup is skipped when a reference is already assigned.
        if (null != this.shopBuyItemTips)
        {
            return;
        }
        GameObject go = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ShopBuyItemTips, true);
        this.shopBuyItemTips = go.GetComponent<HKShopBuyItemTips>();
    }

    public void SetData(List<ShopItemModel> _dataList)
    {
        this.dataList = _dataList;
        HKShopItem lastItem = null;
        for (int i = 0; i < this.dataList.Count; i++)
        {
            ShopItemModel model = this.dataList[i];
            // Cached views are reused in order. Only newly instantiated views get the click
            // handlers, so a reused view is never subscribed twice.
            if (i < this.cacheItemList.Count)
            {
                lastItem = this.cacheItemList[i];
            }
            else
            {
                GameObject item = UnityEngine.Object.Instantiate<GameObject>(this.itemPrefab);
                item.transform.parent = this.item_grid.transform;
                item.transform.localScale = Vector3.one;
                lastItem = item.GetComponent<HKShopItem>();
                lastItem.onIconClick += new HKShopItem.OnIconClickDelegate(this.OnIconClick);
                lastItem.OnBuyClick += new HKShopItem.OnBuyClickDelegate(this.BuyShopGoods);
                this.cacheItemList.Add(lastItem);
            }
            lastItem.gameObject.SetActive(true);
            // Each view is named by its index, for example "0", "1" and so on.
            lastItem.name = i + string.Empty;
            lastItem.SetData(model);
        }
        if (lastItem != null)
        {
            // The bottom sprite is reparented under the last shown item, 320 units below it, so it
            // follows the end of the list. With an empty list lastItem stays null and the sprite
            // is left where it was.
            this.bottom_space_Sp.transform.parent = lastItem.transform;
            this.bottom_space_Sp.transform.localScale = Vector3.one;
            this.bottom_space_Sp.transform.localPosition = new Vector3(0f, (float)(-320), 0f);
        }
        // Surplus views are only hidden, not destroyed, so a later, longer list can reuse them.
        for (int j = this.dataList.Count; j < this.cacheItemList.Count; j++)
        {
            this.cacheItemList[j].gameObject.SetActive(false);
        }
        this.item_grid.repositionNow = true;
    }

    private void OnIconClick(HKShopItem _item)
    {
        this.ShowItemTips(_item.currModel.item_id);
    }

    private void ShowItemTips(int m_itemId)
    {
        if (!CommonTools.IsShowValid(m_itemId))
        {
            return;
        }

        GameObject go = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemInfomationWindow, false);
        HKUIItemInfomationWindow _win = go.GetComponent<HKUIItemInfomationWindow>();
        _win.Init(m_itemId);
    }

    private void BuyShopGoods(ShopItemModel model)
    {
        GameObject go = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ShopBuyItemTips, false);
        if (null != go)
        {
            this.shopBuyItemTips = go.GetComponent<HKShopBuyItemTips>();
            this.shopBuyItemTips.SetData(model, 4);
        }
    }

    public void ChangeItemByBuy(int typeId, int id, int lastNum)
    {
        // The open buy window is updated only if it is visible and shows the same goods id.
        if (null != this.shopBuyItemTips && this.shopBuyItemTips.gameObject.activeInHierarchy && this.shopBuyItemTips.currModel.id == id)
        {
            this.shopBuyItemTips.ChangeItemByBuy(lastNum);
        }

        for (int i = 0, max = this.cacheItemList.Count; i < max; ++i)
        {
            HKShopItem _item = this.cacheItemList[i];
            // Hidden views still hold models from an earlier list, so they are skipped.
            if (!_item.gameObject.activeSelf)
            {
                continue;
            }

            if (_item.currModel.id == id)
            {
                _item.currModel.limit_LastNum = lastNum;
                _item.ValidateState();
                if (HKSingletonMonoBehaviour<HKShopManager>.GetInstance().VerifyShopPersonalLimit(_item.currModel))
                {
                    _item.currModel.price = HKSingletonMonoBehaviour<HKShopManager>.GetInstance().GetShopModelPrice(_item.currModel, 1);
                    _item.SetPrice();
                }
                
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("【{0}】purchased!!", _item.currModel.itemDataBase.name_i18n), 0);
                // Only the first visible view with a matching id is updated.
                break;
            }
        }
    }

    public void SetTime(float _time)
    {
        lastTime = Time.time;
        totalTime = _time;
        // Cancelling first keeps a repeated SetTime call from stacking two repeats. The first tick
        // runs at once because the delay is 0.
        CancelInvoke("UpdatePassTime");
        InvokeRepeating("UpdatePassTime", 0, 1);
    }

    private void UpdatePassTime()
    {
        // A destroyed label ends the repeat.
        if (tipLabel == null)
        {
            CancelInvoke("UpdatePassTime");
            return;
        }
        string str = string.Empty;
        float tempTime = Time.time - lastTime;
        // Elapsed time is rounded up before it is subtracted. For example, with totalTime 6000 and
        // 0.4 s elapsed, time is 5999.
        var time = totalTime - Mathf.CeilToInt(tempTime);
        if (time >= 0)
        {
            // Every unit is rounded up. For example, 5999 s falls in the hour band and gives
            // ceil(1.67) = "2hr", while 3599 s gives ceil(59.98) = "60min".
            if (time < 60)
            {
                str = "Less than 1 min";
            }
            else if (time < 3600)
            {
                str = Mathf.CeilToInt(time / 60) + "min";
            }
            else if (time < 24 * 3600)
            {
                str = Mathf.CeilToInt(time / 3600) + "hr";
            }
            else
            {
                str = Mathf.CeilToInt(time / (24 * 3600)) + "d";
            }
            tipLabel.text = "[7eadb8]Limited Store event ends in [2fdcd6]" + str;
        }
        else
        {
            // Once the remaining time goes negative, the label shows "Expired" and the repeat
            // stops for good.
            tipLabel.text = "Expired";
            CancelInvoke("UpdatePassTime");
        }
    }
}
