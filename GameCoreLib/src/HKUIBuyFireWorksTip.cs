/*
 * Shows a modal dialog for buying one item priced against the hero's Diamond balance, where the
 * player picks a quantity and then sends a fireworks purchase request. SetData copies the mall
 * entry into a HKUIMallBuyTipModel and fills the view. Every quantity change, from the −/+/min/max
 * buttons or the input field, goes through ChangeNum, which clamps the count and redraws the
 * total. RequestBuy checks the count and the cost again before sending the request and closing the
 * window. SetData must run before any button or input event, because those paths read currModel.
 */
using UnityEngine;
using GameCoreLib;
using System;
using System.Text.RegularExpressions;
using XLua;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ShengDianBuyFireWorksWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIBuyFireWorksTip : HKUIWindowBase
{
    //关闭按钮响应对象
    public GameObject closeObj;
    //关闭按钮
    public GameObject m_BtnClose;
    //游戏内道具展示
    public HKUIItem item;
    //描述
    public UILabel labelDes;
    public UIPanel panelDes;
    public UISlider sliderDes;
    //用价格
    public UILabel labelTotalPrice;
    public UISprite spriteBuyIcon;
    //减
    public UIButton m_BtnJian;
    //加
    public UIButton m_BtnAdd;
    //最小
    public UIButton m_BtnMini;
    //最大
    public UIButton m_BtnMax;
    //购买数量输入框
    public UIInput inputBuyNum;
    //购买
    public UIButton m_BtnBuy;
    //关闭回调
    public Action CloseAction;

    //当前展示物品信息
    private HKUIMallBuyTipModel currModel;
    //玩家购买数量
    private int currBuyNum;
    //玩家资源
    private int currPrice
    {
        get
        {
            // Reads the live Diamond count on each access, so totals and checks use the balance at
            // the moment they run.
            return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond;
        }
    }

    void Awake()
    {
        UIEventListener.Get(closeObj).onClick += OnCloseTip;
        UIEventListener.Get(m_BtnClose).onClick += OnCloseTip;

        EventDelegate.Add(m_BtnJian.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnAdd.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnMini.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnMax.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnBuy.onClick, OnBtnClick);

        var isCN=false;
        if (isCN)
        {
            EventDelegate.Add(inputBuyNum.onChange, InputBuyNumChange);
        }
        else
        {
            EventDelegate.Add(inputBuyNum.onSubmit, InputBuyNumChange);
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
    }

    public override void OnClose()
    {
        //回调
        if (CloseAction != null)
        {
            CloseAction();
        }
        base.OnClose();
    }

    /// <summary>
    /// The model is filled before SetCenterData because ChangeNum reads maxBuyNum and price from
    /// it. The close callback replaces any earlier one, and passing null clears it.
    /// </summary>
    public void SetData(HKUIMallNornalModel _data, Action _action = null)
    {
        currModel = new HKUIMallBuyTipModel();
        currModel.id = _data.itemId;
        currModel.itemData = _data.ItemData;
        currModel.price = _data.sellPrice;
        currModel.maxBuyNum = _data.MaxBuyCount;
        SetCenterData();
        CloseAction = _action;
    }

    public void SetCenterData()
    {
        //道具框内容
        item.SetData(currModel.itemData, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.ShengDianBuyFireWorksWindow);
        //设置展示
        CommonTools.SpriteAdaptationForHeight(spriteBuyIcon, 40);
        // Each opening starts at a quantity of one, which is clamped and priced like any other
        // change.
        ChangeNum(1);
        //物品使用范围 来源
        labelDes.text = string.Format("[878A91][5BBB8C]【Item Use】[-]\n{0}\n[5BBB8C]【Source】[-]\n{1}[-]", Regex.Unescape(currModel.itemData.des_i18n), currModel.itemData.com_from_des_i18n);
        panelDes.Refresh();
        sliderDes.value = 0;
    }

    private void OnCloseTip(GameObject go)
    {
        //关闭
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ShengDianBuyFireWorksWindow);
    }

    private void OnBtnClick()
    {
        // NGUI sets UIButton.current to the button whose onClick is firing, which lets one handler
        // serve all five buttons.
        var btn = UIButton.current;
        //减少
        if (btn == m_BtnJian)
        {
            ChangeNum(currBuyNum - 1);
        }
        //增加
        else if (btn == m_BtnAdd)
        {
            ChangeNum(currBuyNum + 1);
        }
        //最小
        else if (btn == m_BtnMini)
        {
            ChangeNum(1);
        }
        //最大
        else if (btn == m_BtnMax)
        {
            //特殊处理新手引导首次购买
            if (currModel.mallType == HKMallDefine.MallType.Honor&& HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().m_currentSeq == DataBaseManager<HKGuideNoviceDataManager, table_guide_novice>.GetInstance().m_rongyuShop)
            {
                // The fixed count still passes through ChangeNum, so it is cut down to maxBuyNum
                // and to what the balance covers.
                ChangeNum(20);
            }
            else
            {
                ChangeNum(currModel.maxBuyNum);
            }
        }
        //购买
        else if (btn == m_BtnBuy)
        {
            RequestBuy();
        }
    }

    //输入框 值改变  值改变完成
    public void InputBuyNumChange()
    {
        int num = 1;
        // A failed parse sets num to 0, not 1, and ChangeNum then raises it to 1.
        int.TryParse(inputBuyNum.value, out num);
        ChangeNum(num);
    }
    //设置购买数量 和 总价 
    private void ChangeNum(int num)
    {
        // Clamps the count to 1..maxBuyNum, or to 1 when maxBuyNum is 0. For counts above one, it
        // then lowers the count to what the balance affords. Example: price 50, maxBuyNum 10,
        // balance 120 and a request of 5 give 250 > 120, so the count becomes 120 / 50 = 2 and the
        // total 100.
        currBuyNum = num;
        //数量不正确校正
        if (currBuyNum < 1 || currModel.maxBuyNum == 0)
        {
            currBuyNum = 1;
        }
        else if (currBuyNum > currModel.maxBuyNum)
        {
            currBuyNum = currModel.maxBuyNum;
        }
        //计算总价
        int price = currBuyNum * currModel.price;
        //是否消耗
        if (currBuyNum > 1 && currPrice < price)
        {
            currBuyNum = currPrice / currModel.price;
            if (currBuyNum <= 0)
            {
                currBuyNum = 1;
            }
            price = currBuyNum * currModel.price;
        }
        inputBuyNum.value = currBuyNum.ToString();
        // The total turns red only when a single item costs more than the balance, because the
        // affordability cut never goes below one.
        labelTotalPrice.text = string.Format("[{0}]{1}[-]", currPrice >= price ? "00F6FF" : "ff0000", price);
    }

    private void RequestBuy()
    {
        //最大可购买数量为0
        if (currModel.maxBuyNum == 0)
        {
            // ChangeNum shows a count of 1 even when maxBuyNum is 0, so the purchase is refused
            // here instead.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient purchase quantity");
            return;
        }
        //计算总价
        int price = currBuyNum * currModel.price;
        //元宝不足
        if (currPrice < price)
        {
            // Reached when even one item costs more than the balance. The message names the
            // currency from sellCoinType.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} insufficient", CommonTools.GetPropertyNameByType(currModel.sellCoinType)));
            return;
        }

        //购买烟花
        HKRequestManager.getInstance().BuyFireWorks(currBuyNum);
        //关闭窗口
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ShengDianBuyFireWorksWindow);

    }

}
