/*
 * A modal confirmation dialog for buying one entry from a countdown mall. The caller opens the
 * window and then calls SetData. SetData fills the item display, the owned count, the price text
 * and the currency icon, and enables the buy button only when the player's currency covers the
 * price. Clicking buy checks the balance again, sends a purchase request for a quantity of 1 and
 * closes the window. The mask and the close button both just close the window.
 */
using DG.Tweening;
using UnityEngine;
using XLua;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MallCountDownBuyTip, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMallCountDownBuyTip : HKUIWindowBase
{

    #region 控件声明

    //关闭返回遮罩层/关闭按钮
    public GameObject closeObj;
    public GameObject m_BtnClose;

    //中间循环体
    public HKUIItem item;
    public UILabel labelHaveNum;
    public UILabel labelBuyDes;
    public UISprite spriteBuyIcon;
    public UILabel labelPrice;
    public UIButton btnBuy;

    #endregion

    #region 数据

    private HKUIMallCountDownModel currModel;

    #endregion

    #region 公有方法

    private void Awake()
    {
        UIEventListener.Get(closeObj).onClick += OnCloseTip;
        UIEventListener.Get(m_BtnClose).onClick += OnCloseTip;
        // OnBtnClick compares UIButton.current with btnBuy, so only a click that comes from btnBuy
        // starts a purchase.
        EventDelegate.Add(btnBuy.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();

    }

    public override void OnClose()
    {
        base.OnClose();

    }

    private void OnCloseTip(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MallCountDownBuyTip);
    }

    private void OnBtnClick()
    {
        var btn = UIButton.current;
        if (btn == btnBuy)
        {
            RequestBuy();
        }
    }



    #endregion

    #region 数据逻辑

    public void SetData(HKUIMallCountDownModel _model)
    {
        // The model is kept so that RequestBuy can read the id, mall type, subtype and price when
        // the click comes later.
        currModel = _model;

        item.SetData(currModel.ItemData, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.MallBuyTip);
        item.SetItemCountAlone(currModel.itemNum);
        labelHaveNum.text = string.Format("Owned {0}", currModel.haveNum);
        labelBuyDes.text = string.Format("Spend [28E299]{0}[-]{1} to purchase?", currModel.sellPrice, CommonTools.GetPropertyNameByType(currModel.sellCoinType));
        HKIconManager.SetImage(spriteBuyIcon, HKAtlasDefine.ShopItem_ICON_ARR, CommonTools.GetIconByAttrType(currModel.sellCoinType));
        CommonTools.SpriteAdaptationForHeight(spriteBuyIcon, 40);
        labelPrice.text = currModel.sellPrice.ToString();
        //购买限制
        var currHaveNum = CommonTools.GetHaveNum(CommonTools.GetTreaSureTypeByAttrType(currModel.sellCoinType));
        var currNeedNum = currModel.sellPrice;
        // The button is enabled only when the amount held is at least the price. For example,
        // holding 300 against a price of 300 enables it, and holding 299 disables it.
        CommonTools.SetBtnState(btnBuy, currHaveNum >= currNeedNum);
    }

    private void RequestBuy()
    {
        // The balance is checked again at click time because it may have changed since SetData. On
        // a shortfall, a tip names the currency and no request is sent.
        var currHaveNum = CommonTools.GetHaveNum(CommonTools.GetTreaSureTypeByAttrType(currModel.sellCoinType));
        var currNeedNum = currModel.sellPrice;
        if (currHaveNum < currNeedNum)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} insufficient", CommonTools.GetPropertyNameByType(currModel.sellCoinType)));
            return;
        }
        // The quantity is fixed at 1, and the window closes right after the request is sent
        // without waiting for a reply.
        HKRequestMallManager.BuyShopItem(currModel.id, 1, currModel.mallType, currModel.subType);

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MallCountDownBuyTip);
    }
    #endregion
}
