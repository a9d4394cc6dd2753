/*
 * A modal shop window that shows one item's icon, quality frame, name and description, lets the
 * player pick a quantity, colours each price by whether the hero can afford it, and sends a
 * purchase request. SetData is the main entry: it stores currModel, fills the base info, runs
 * GetIsBuy to set maxNum and the buy button, calls ChangeNum(1) to clamp and price the quantity,
 * and then lays out the price area in SetStyle. SetFashionData is the entry for items with
 * validity variants: it maps up to three toggles to models, and OnToggleChange calls SetData again
 * for the chosen one. ChangeNum clamps against maxNum, so GetIsBuy must run before it;
 * ChangeItemByBuy keeps that order after stock changes.
 */
using CatLib;
using GameCoreLib;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using UnityEngine;
using XLua;
/// <summary>
///商店购买tip
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ShopBuyItemTips, LayerType = WindowLayerType.ModalWindow)]
public class HKShopBuyItemTips : HKUIWindowBase, HKGuideCommpant
{
    public UIProgressBar properessBar;
    public UISprite m_SpriteIcon;
    public UISprite m_Equip_gradeLeft;
    public UILabel m_LabelName;
    public UILabel m_LabelLastNum;
    public UILabel m_LabelContent;

    public GameObject normalContorl;
    public GameObject fashionControl;
    public UIToggle validityToggle1;
    public UIToggle validityToggle2;
    public UIToggle validityToggle3;

    public UIGrid validity_grid;//有效期菜单

    public GameObject priceContainer;//所有的价格的最外层容器
    public UISprite m_SpriteGold;
    public UILabel m_LabelGoldPrice;
    public UILabel m_LabelGuildMoneyPrice;
    public UIInput inputBuyNum;

    public GameObject m_BtnClose;
    public UIButton m_BtnJian;
    public UIButton m_BtnAdd;
    public UIButton m_BtnMax;
    public UIButton m_BtnBuy;
    public UILabel m_LabelBuyOver;

    [HideInInspector]
    public ShopItemModel currModel;

    int currBuyNum;
    int maxNum; // 最大可购置数量
    /// <summary>
    /// Despite the name, GetCurrPrice fills this with the hero's balance in the item's pay
    /// currency, not with a cost; pay types outside 1 to 5 leave the previous value in place.
    /// </summary>
    int currPrice; // 当前价格

    /// <summary>
    /// Each of the three validity toggles is a key; a null value means no variant is assigned to
    /// that toggle.
    /// </summary>
    Dictionary<UIToggle, ShopItemModel> fashionEquipData;//每个时装有效期数据


    void Awake()
    {
        // Awake adds all three keys before Start wires the toggles, so the indexer writes in
        // SetFashionData and the lookups in OnToggleChange find an entry for each of these
        // toggles.
        fashionEquipData = new Dictionary<UIToggle, ShopItemModel>();
        fashionEquipData.Add(validityToggle1, null);
        fashionEquipData.Add(validityToggle2, null);
        fashionEquipData.Add(validityToggle3, null);
    }

    void Start()
    {
        // The window registers with the guide manager under its full type name, so guide steps can
        // locate it.
        HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, gameObject, this.GetType().FullName);

        UIEventListener.Get(m_BtnClose).onClick += OnCloseClick;

        EventDelegate.Add(m_BtnJian.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnAdd.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnMax.onClick, OnBtnClick);
        EventDelegate.Add(m_BtnBuy.onClick, OnBtnClick);

        EventDelegate.Add(validityToggle1.onChange, OnToggleChange);
        EventDelegate.Add(validityToggle2.onChange, OnToggleChange);
        EventDelegate.Add(validityToggle3.onChange, OnToggleChange);

        // The flag is fixed at false, so the else branch always runs and the typed quantity is
        // applied only on submit, not on every keystroke.
        bool isISXUnity = false;
        if (isISXUnity)
            EventDelegate.Add(inputBuyNum.onChange, InputBuyNumChange);
        else EventDelegate.Add(inputBuyNum.onSubmit, InputBuyNumChange);


    }

    public override void OnOpen()
    {
        // When the window is not already under the front 2D root, it is reparented there if that
        // root exists, and the child objects returned by GetAllChildren move to the UIFront layer;
        // the layer change happens even when the root is not found.
        if (this.transform.parent.name != "HKUI Root_Front(2D)")
        {
            GameObject frontUI = GameObject.Find("HKUI Root_Front(2D)");
            if (frontUI != null)
            {
                this.transform.parent = frontUI.transform;
            }
            List<Transform> transformList = HKFindTools.GetAllChildren(this.transform);
            foreach (Transform transChild in transformList)
                transChild.gameObject.layer = LayerMask.NameToLayer("UIFront");
        }

        base.OnOpen();
    }

    void OnBtnClick()
    {
        // One handler serves all four buttons, telling them apart through UIButton.current.
        UIButton btn = UIButton.current;
        if (btn == m_BtnJian)
        {
            ChangeNum(currBuyNum - 1);
        }
        else if (btn == m_BtnAdd)
        {
            ChangeNum(currBuyNum + 1);
        }
        else if (btn == m_BtnMax)
        {
            // Max asks for 99 and lets ChangeNum clamp it, so with maxNum 5 the quantity becomes
            // 5.
            ChangeNum(99);
        }
        else if (btn == m_BtnBuy)
        {
            // The hero's balance is refreshed first so the comparison uses current funds; the
            // total cost comes from the shop manager for the chosen quantity.
            GetCurrPrice();
            int buyPrice = HKSingletonMonoBehaviour<HKShopManager>.GetInstance().GetShopModelPrice(currModel, currBuyNum);

            // The check is skipped when the cost is 0 or less; for example, with pay_type 2, a
            // balance of 80 and a cost of 100, the player sees "Gold insufficient" and nothing is
            // sent.
            if (buyPrice > 0 && currPrice < (buyPrice))
            {
                string money = "";
                if (currModel.pay_type == 1)
                {
                    money = "Diamond";
                }
                else if (currModel.pay_type == 2)
                {
                    money = "Gold";
                }
                else if (currModel.pay_type == 3)
                {
                    money = "Honor Value";
                }
                else
                {
                    money = "Currency";
                }
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} insufficient", money));
                return;
            }
            // Guild contribution is checked separately as quantity times guildPrice, so 3 × 50 =
            // 150 against 120 donation blocks the purchase.
            if (currModel.guildPrice > 0 && HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.guildDonation < (currBuyNum * currModel.guildPrice))
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} insufficient", "Contribution"));
                return;
            }

            // The product key joins id and quantity with an underscore, e.g. id 1001 and quantity
            // 3 give "1001_3"; the window closes at once without waiting for a reply.
            HKRequestOfIap.RequestBuyProduct(currModel.id.ToString() + "_" + currBuyNum);

            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ShopBuyItemTips);
        }
    }

    void OnCloseClick(GameObject go)
    {
        if (go == m_BtnClose)
        {

            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ShopBuyItemTips);
        }
    }

    /// <summary>
    /// Toggles start hidden and one is shown per model by live_time_type: -1 uses toggle 3, 1 uses
    /// toggle 1, 2 uses toggle 2, and any other value is only logged; only a -1 model is loaded
    /// into the window here, so without one no SetData call happens.
    /// </summary>
    public void SetFashionData(List<ShopItemModel> _modelList, int _shopType)
    {
        HKSingletonMonoBehaviour<HKShopManager>.GetInstance().shopType = _shopType;
        validityToggle1.gameObject.SetActive(false);
        validityToggle2.gameObject.SetActive(false);
        validityToggle3.gameObject.SetActive(false);

        fashionControl.SetActive(true);

        for (int i = 0; i < _modelList.Count; i++)
        {
            if (_modelList[i].itemDataBase.live_time_type == -1)//永久时装(没有有效期)
            {
                validityToggle3.gameObject.SetActive(true);

                SetData(_modelList[i], _shopType);
                fashionEquipData[validityToggle3] = _modelList[i];
                validityToggle3.value = true;
                // OnToggleChange reads UIToggle.current, so it is set for this direct call and
                // cleared afterwards; that handler calls SetData again for the same model.
                UIToggle.current = validityToggle3;
                OnToggleChange();
                UIToggle.current = null;
            }
            else if (_modelList[i].itemDataBase.live_time_type == 1)//循环时装
            {
                validityToggle1.gameObject.SetActive(true);

                fashionEquipData[validityToggle1] = _modelList[i];
            }
            else if (_modelList[i].itemDataBase.live_time_type == 2)//限时时装
            {
                validityToggle2.gameObject.SetActive(true);

                fashionEquipData[validityToggle2] = _modelList[i];
            }
            else
            {
                HKDebug.Error("时装道具有效期异常:" + _modelList[i].itemDataBase.id + "_有效期:" + _modelList[i].itemDataBase.live_time_type, "HKDEBUG");
            }
        }

        // The grid repositions on its next update so hidden toggles leave no gaps.
        validity_grid.repositionNow = true;
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="_model"></param>
    /// <param name="_shopType"></param>
    public void SetData(ShopItemModel _model, int _shopType)
    {
        // The order matters: GetIsBuy must set maxNum before ChangeNum(1) clamps against it.
        currModel = _model;
        HKSingletonMonoBehaviour<HKShopManager>.GetInstance().shopType = _shopType;

        ShowBaseInfo();

        //改变钻石图标或金币图标根据当前货币类型
        string goldIcon = HKIconDefine.GetPayTypeIcon(currModel.pay_type);
        HKIconManager.SetImage(m_SpriteGold, HKAtlasDefine.COMMON_ICON_N, goldIcon);

        //验证是否道具满足购买
        GetIsBuy();

        //设置购买数量
        ChangeNum(1);

        SetStyle();

        // The progress bar is reset after a 0.02 second delay rather than immediately.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.02f, () =>
        {
            properessBar.value = 0f;
        });
    }



    /// <summary>
    /// (显示基本信息)
    /// </summary>
    void ShowBaseInfo()
    {
        string picName = HKItemDefine.GetQualityImage(currModel.itemDataBase.grade);
        HKIconManager.SetImage(m_Equip_gradeLeft, HKAtlasDefine.COMMON_ICON_N, picName);

        HKIconManager.SetImage(m_SpriteIcon, HKAtlasDefine.ITEM_ICON_N, currModel.itemDataBase.icon);
        m_LabelName.text = currModel.itemDataBase.name_i18n;
        m_LabelName.color = HKItemDefine.GetQualityColorRGB(currModel.itemDataBase.grade);

        // Regex.Unescape turns escape sequences stored in the text, such as \n, into real
        // characters before the text is wrapped in an NGUI colour tag.
        m_LabelContent.text =
            ("[7eadb8]" + Regex.Unescape(currModel.itemDataBase.des_i18n) + "[-]");

    }

    public void InputBuyNumChange()
    {
        int _value = 1;

        // On a parse failure TryParse overwrites _value with 0, so "abc" becomes 0 and ChangeNum
        // raises it to 1.
        int.TryParse(inputBuyNum.value, out _value);

        ChangeNum(_value);
    }

    //调整当前购买数量
    void ChangeNum(int num)
    {
        currBuyNum = num;
        // The checks are exclusive: below 1 gives 1; above maxNum gives maxNum; the 99 cap applies
        // only when maxNum itself exceeds 99, so maxNum 150 with 120 gives 99, while maxNum 5 with
        // 120 gives 5.
        if (currBuyNum < 1)
        {
            currBuyNum = 1;
        }
        else if (currBuyNum > maxNum)
        {
            currBuyNum = maxNum;
        }
        else if (currBuyNum > 99)
        {
            currBuyNum = 99;
        }

        inputBuyNum.value = currBuyNum.ToString();

        // This total cost is used for colouring: teal when the balance covers it, red otherwise.
        int _getShopPriceResult = HKSingletonMonoBehaviour<HKShopManager>.GetInstance().GetShopModelPrice(currModel, currBuyNum);

        //钻石
        if (currModel.price > 0)
        {
            GetCurrPrice();
            //价格
            m_LabelGoldPrice.text = currPrice >= _getShopPriceResult ? "[2fdcd6]" : "[ff0000]";
            m_LabelGoldPrice.text += _getShopPriceResult.ToString();
        }

        // 帮派资金
        if (currModel.guildPrice > 0)
        {
            //价格
            int costMoney = currBuyNum * currModel.guildPrice;
            // Contribution cost is plain multiplication, e.g. 4 × 25 = 100, coloured the same way
            // against guildDonation.
            m_LabelGuildMoneyPrice.text = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.guildDonation >= costMoney ? "[2fdcd6]" : "[ff0000]";
            m_LabelGuildMoneyPrice.text += costMoney;
        }
    }

    /// <summary>
    /// 获取当前用来显示计算的价格
    /// </summary>
    void GetCurrPrice()
    {
        // Pay type picks the balance: 1 all diamonds, 2 gold, 3 honour, 4 the inventory count of
        // item model 9450, 5 guild donation.
        if (currModel.pay_type == 1)
        {
            currPrice = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond();
        }
        else if (currModel.pay_type == 2)
        {
            currPrice = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
        }
        else if (currModel.pay_type == 3)
        {
            currPrice = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.currHonor;
        }
        else if (currModel.pay_type == 4)
        {
            currPrice = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(9450);
        }
        else if (currModel.pay_type == 5)
        {
            currPrice = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.guildDonation;
        }
    }

    //验证道具是否满足购买
    void GetIsBuy()
    {
        // Buying starts disallowed with a "Sold out" label, and each path below decides whether to
        // allow it and sets maxNum.
        bool _isBuy = false;
        m_LabelBuyOver.text = "Sold out";
        //仙盟等级限售
        if (currModel.guildLevel > 0)
        {
            maxNum = 1;
            int _currLimitLevelValue = 0;
            // Type picks which level the gate compares: 5 guild grade, 6 hero level, 7 VIP level;
            // any other type leaves 0, so any positive guildLevel blocks it.
            switch (currModel.type)
            {
                case 5:         //表示帮派等级
                    _currLimitLevelValue = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade;
                    break;
                case 6:         //表示角色等级
                    _currLimitLevelValue = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
                    break;
                case 7:         //表示vip等级
                    _currLimitLevelValue = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.VipLevel;
                    break;
                default:
                    break;
            }

            if (_currLimitLevelValue < currModel.guildLevel)
            {
                // For example, guildLevel 10 against hero level 8 with type 6 shows "10Lv. Sell",
                // hides the buy button and keeps maxNum at 1.
                m_LabelBuyOver.text = currModel.guildLevel + "Lv. Sell";
            }

            if (_currLimitLevelValue >= currModel.guildLevel)
            {
                if (currModel.limit_type == 0)          // 不限购
                {
                    maxNum = 99;
                    _isBuy = true;
                }
                else
                {
                    // A limited item is buyable only while stock remains, and maxNum equals the
                    // remaining count; with none left maxNum stays 1 so ChangeNum still has a
                    // valid range.
                    _isBuy = currModel.limit_LastNum > 0;
                    maxNum = _isBuy ? currModel.limit_LastNum : 1;
                }
            }
        }
        else if (currModel.limit_type == 0)     // 不限购
        {
            maxNum = 99;
            _isBuy = true;
        }
        else  //购买限制
        {
            _isBuy = currModel.limit_LastNum > 0;
            maxNum = _isBuy ? currModel.limit_LastNum : 1;
        }


        // 按钮显示控制
        m_BtnBuy.gameObject.SetActive(_isBuy);
        // The second SetActive on the remaining-count label overrides the first, so it shows
        // whenever the item has a purchase limit, sold out or not.
        m_LabelBuyOver.gameObject.SetActive(!_isBuy);
        m_LabelLastNum.gameObject.SetActive(_isBuy);
        m_LabelLastNum.gameObject.SetActive(!(currModel.limit_type == 0));

        //限购有数量
        if (currModel.limit_type != 0)
        {
            m_LabelLastNum.text = currModel.limit_LastNum.ToString();
        }
    }

    /// <summary>
    /// 根据道具类型来设置界面，两种类型，一种显示装备，一种显示道具
    /// currModel.itemDataBase.kind == 18，装备
    /// currModel.itemDataBase.kind != 18，道具
    /// </summary>
    void SetStyle()
    {
        //装备
        if (currModel.itemDataBase.kind == 18)
        {
            //显示装备的样式
            priceContainer.transform.localPosition = new Vector3(priceContainer.transform.localPosition.x, -127);
            // Kind 18 gets the fashion layout with the price block at y -127; other kinds get the
            // normal layout at y -50.
            fashionControl.SetActive(true);
            normalContorl.SetActive(false);
        }
        else
        {
            fashionControl.SetActive(false);
            normalContorl.SetActive(true);

            //显示物品样式
            priceContainer.transform.localPosition = new Vector3(priceContainer.transform.localPosition.x, -50);
            // The guild price label shows only when guildPrice is positive; price labels keep
            // their current y and move to x 128.
            Setm_LabelGoldPriceActive();
            //价格
            m_LabelGuildMoneyPrice.gameObject.SetActive(currModel.guildPrice > 0);

            float posY = m_LabelGoldPrice.transform.localPosition.y;

            if (currModel.price > 0 && currModel.guildPrice > 0)
            {
                //两种都有的时候显示在两个地方
                m_LabelGoldPrice.transform.localPosition = new Vector3(128, posY, 0);
                m_LabelGuildMoneyPrice.transform.localPosition = new Vector3(128, posY, 0);
            }
            else if (currModel.price > 0)
            {
                m_LabelGoldPrice.transform.localPosition = new Vector3(128, posY);
            }
            else if (currModel.guildPrice > 0)
            {
                m_LabelGuildMoneyPrice.transform.localPosition = new Vector3(128, posY);
            }
        }
    }

    /// <summary>
    /// 设置钻石还是显示钱
    /// </summary>
    void Setm_LabelGoldPriceActive()
    {
        // The gold price label shows when the personal limit check passes or price is positive,
        // and hides only when both fail.
        if (HKSingletonMonoBehaviour<HKShopManager>.GetInstance().VerifyShopPersonalLimit(currModel))  // 金币显示激活
        {
            m_LabelGoldPrice.gameObject.SetActive(true);

        }
        else
        {
            if (currModel.price > 0)    // 已经达到限制条件，判定好的
            {
                m_LabelGoldPrice.gameObject.SetActive(true);
            }
            else
            {
                m_LabelGoldPrice.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 有效期菜单toggle改变
    /// </summary>
    void OnToggleChange()
    {
        // A null entry means no variant was assigned to this toggle, so the handler logs and stops
        // without touching the window.
        UIToggle toggle = UIToggle.current;

        if (fashionEquipData[toggle] == null)// 说明时装数据不存在
        {
            HKDebug.LogOrange("UItoggle 对应的时装道具为空", "HKDEBUG");
            return;
        }

        // The selected toggle's label turns teal and the other two turn pale, then SetData reloads
        // the window with the stored shop type.
        UILabel label = toggle.transform.FindChild("Label").GetComponent<UILabel>();
        label.color = new Color(47 / 255f, 220 / 255f, 214 / 255f);


        if (toggle != validityToggle1)
        {
            label = validityToggle1.transform.FindChild("Label").GetComponent<UILabel>();
            label.color = new Color(199 / 255f, 232 / 255f, 239 / 255f);
        }
        if (toggle != validityToggle2)
        {
            label = validityToggle2.transform.FindChild("Label").GetComponent<UILabel>();
            label.color = new Color(199 / 255f, 232 / 255f, 239 / 255f);
        }
        if (toggle != validityToggle3)
        {
            label = validityToggle3.transform.FindChild("Label").GetComponent<UILabel>();
            label.color = new Color(199 / 255f, 232 / 255f, 239 / 255f);
        }

        SetData(fashionEquipData[toggle], HKSingletonMonoBehaviour<HKShopManager>.GetInstance().shopType);
    }

    /// <summary>
    /// 刷新时间和有限物品数量
    /// </summary>
    public void ChangeItemByBuy(int lastNum)
    {
        // After a purchase the stock is updated, GetIsBuy recomputes maxNum, and the current
        // quantity is re-clamped and repriced; a quantity of 5 with 3 left becomes 3.
        currModel.limit_LastNum = lastNum;
        GetIsBuy();
        ChangeNum(currBuyNum);
    }

    /// <summary>
    ///  副本中显示
    /// </summary>
    public void ShowTipInDungeon()
    {
        // GetComponentsInChildren includes this object's own transform but skips inactive
        // children, so only active parts move to the UIDiaLog layer.
        int changeLayer = LayerMask.NameToLayer("UIDiaLog");
        Transform[] tf = this.GetComponentsInChildren<Transform>();
        for (int i = 0; i < tf.Length; i++)
        {
            tf[i].gameObject.layer = changeLayer;
        }
    }

    /// <summary>
    /// 新手引导用的接口
    /// </summary>
    /// <param name="_baseData"></param>
    public void GuideProgress(HKGuideBaseData _baseData)
    {
    }

    /// <summary>
    /// 新手引导用清聊
    /// </summary>
    public void GuideClear()
    {

    }
}
