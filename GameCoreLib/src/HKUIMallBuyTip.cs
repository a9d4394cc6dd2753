using UnityEngine;
using GameCore;
using System;
using System.Text.RegularExpressions;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MallBuyTip, LayerType = WindowLayerType.ModalWindow)]
public class HKUIMallBuyTip : HKUIWindowBase ,HKGuideCommpant
{
    public Action CloseAction;

    public GameObject closeObj;
    public GameObject m_BtnClose;
    public HKUIItem item;
    public UILabel labelDes;
    public UIPanel panelDes;
    public UISlider sliderDes;
    public UILabel labelTotalPrice;
    public UISprite spriteBuyIcon;
    public UIButton m_BtnJian;
    public UIButton m_BtnAdd;
    public UIButton m_BtnMini;
    public UIButton m_BtnMax;
    public UIInput inputBuyNum;
    public UIButton m_BtnBuy;
    public UILabel labelSurplusBuyNum;

    private HKUIMallBuyTipModel currModel;

    private int currBuyNum;

    #region yindao
    void HKGuideCommpant.GuideProgress(HKGuideBaseData _baseData)
    {
    }


    void HKGuideCommpant.GuideClear()
    {
    }
    #endregion

    public HKUIMallBuyTip()
    {
    }

    private int currPrice
    {
        get
        {
            return CommonTools.GetHaveNum(CommonTools.GetTreaSureTypeByAttrType(currModel.sellCoinType));
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    void Awake()
    {
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, this.gameObject, this.GetType().FullName);

        UIEventListener.Get(closeObj).onClick += OnCloseTip;

        UIEventListener.Get(m_BtnClose).onClick += OnCloseTip;

        EventDelegate.Add(m_BtnJian.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnAdd.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnMini.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnMax.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnBuy.onClick, OnBtnClick);

        //在IOS中关闭输入键盘触发Changed事件。
        bool isComplate = false;
#if UNITY_IOS || UNITY_ANDROID
        //IOS和Android -true为value设置值时触发此事件
        if (isComplate) EventDelegate.Add(inputBuyNum.onChange, InputBuyNumChange);
        else EventDelegate.Add(inputBuyNum.onSubmit, InputBuyNumChange);
#endif
    }

    public override void OnOpen()
    {
        base.OnOpen();
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    public override void OnClose()
    {
        if (CloseAction != null) CloseAction();
        base.OnClose();
    }

    public void SetData(HKUIMallHotModel _model)
    {
        currModel = new HKUIMallBuyTipModel()
        {
            id = _model.id,
            itemNum = _model.itemNum,
            mallType = HKMallDefine.MallType.hot,
            subType = 0,
            itemData = _model.ItemData,
            price = _model.sellPrice,
            sellCoinType = _model.sellCoinType,
            maxBuyNum = _model.spriteSurplusNum >= _model.surplusNum ? _model.surplusNum : _model.spriteSurplusNum,
            spriteSurplusNum = _model.spriteSurplusNum,
        };

        SetCenterData();
    }

    public void SetData(HKUIMallNornalModel _data,Action _action=null)
    {
        currModel = new HKUIMallBuyTipModel()
        {
            id = _data.id,
            itemNum = _data.itemNum,
            mallType = _data.mallType,
            subType = _data.subType,
            itemData = _data.ItemData,
            price = _data.sellPrice,
            sellCoinType = _data.sellCoinType,
            maxBuyNum = _data.MaxBuyCount,
        };

        SetCenterData();
        CloseAction = _action;
    }

    public void SetCenterData()
    {
        item.SetData(currModel.itemData, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.MallBuyTip);
        item.SetItemCountAlone(currModel.itemNum);

        HKIconManager.SetImage(spriteBuyIcon, HKAtlasDefine.ShopItem_ICON_ARR, CommonTools.GetIconByAttrType(currModel.sellCoinType));
        CommonTools.SpriteAdaptationForHeight(spriteBuyIcon, 40);

        ChangeNum(1);

        bool isHot =  currModel.mallType == HKMallDefine.MallType.hot;

        labelSurplusBuyNum.gameObject.SetActive(isHot);

        if (isHot)
        {
            labelSurplusBuyNum.text = string.Format("{0}{1}", "Purchase quantity left:", currModel.spriteSurplusNum);
        }
        labelDes.text = string.Format("[878A91][5BBB8C]【Item Use】[-]\n{0}\n[5BBB8C]【Source】[-]\n{1}[-]",
               Regex.Unescape(currModel.itemData.des_i18n), currModel.itemData.com_from_des_i18n);

        panelDes.Refresh();
        sliderDes.value = 0f;
    }

    private void OnCloseTip(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MallBuyTip);
    }

    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        if (btn == m_BtnJian)
        {
            ChangeNum(currBuyNum - 1);
        }
        else if (btn == m_BtnAdd)
        {
            ChangeNum(currBuyNum + 1);
        }
        else if (btn == m_BtnMini)
        {
            ChangeNum(1);
        }
        else if (btn == m_BtnMax)
        {
            if (currModel.mallType == HKMallDefine.MallType.Honor && HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().m_currentSeq == DataBaseManager<HKGuideNoviceDataManager, table_guide_novice>.GetInstance().m_rongyuShop)
            {
                ChangeNum(20);
            }
            else
            {
                ChangeNum(currModel.maxBuyNum);
            }
        }
        else if (btn == m_BtnBuy)
        {
            RequestBuy();
        }
    }

    public void InputBuyNumChange()
    {
        int result = 1;
        int.TryParse(inputBuyNum.value, out result);
        ChangeNum(result);
    }

    private void ChangeNum(int num)
    {
        currBuyNum = num;
        if (currBuyNum < 1 || currModel.maxBuyNum == 0)
        {
            currBuyNum = 1;
        }
        else if (currBuyNum > currModel.maxBuyNum)
        {
            currBuyNum = currModel.maxBuyNum;
        }

        int needPrice = currBuyNum * currModel.price;


        if (currBuyNum > 1 && currPrice < needPrice)
        {
            currBuyNum = currPrice / currModel.price;
            if (currBuyNum <= 0) currBuyNum = 1;

            needPrice = currBuyNum * currModel.price;
        }

        inputBuyNum.value = currBuyNum.ToString();
        labelTotalPrice.text = string.Format("[{0}]{1}[-]", (currPrice >= needPrice) ? "00F6FF" : "ff0000", needPrice);
    }

    /// <summary>
    /// 请求购买
    /// </summary>
    private void RequestBuy()
    {
        if(currModel.maxBuyNum == 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient purchase quantity");
            return;
        }
        int needPrice = currBuyNum * currModel.price;
        if (currPrice < needPrice)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(
                string.Format("{0} insufficient", CommonTools.GetPropertyNameByType(currModel.sellCoinType)));
            return;
        }
        HKRequestMallManager.BuyShopItem(currModel.id, currBuyNum, currModel.mallType, currModel.subType);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MallBuyTip);
    }
}

public class HKUIMallBuyTipModel
{
    public int id;
    public int itemNum;
    public HKMallDefine.MallType mallType;
    public int subType;
    public table_item_model itemData;
    public int price;
    public int sellCoinType;
    public int spriteSurplusNum;
    public int maxBuyNum = 10000;
}
