using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class HKShopItem : MonoBehaviour {

    /// <summary>
    /// Each delegate is set from outside. OnBuyClick is raised only from OnBtnClick, with the model
    /// last passed to SetData. The three delegates below receive this item instead of a model.
    /// </summary>
    public delegate void OnBuyClickDelegate(ShopItemModel model);
    public OnBuyClickDelegate OnBuyClick;
    public delegate void OnToggleChangeDelegate(HKShopItem _item);
    public OnToggleChangeDelegate onToggleChange;
    public delegate void OnItemClickDelegate(HKShopItem _item);
    public OnItemClickDelegate onItemClick;
    public delegate void OnIconClickDelegate(HKShopItem _item);
    public OnIconClickDelegate onIconClick;

    public UILabel m_LabelName;
    public UISprite m_QualitySp;
    public UISprite m_IconSp;
    public UISprite m_SpriteSale;
    public UILabel m_LabelSaleNum;

    public UILabel m_LabelContent;

    public UISprite m_GoldIcon;
    public UILabel m_LabelGoldNum;

    public UISprite m_SpriteYuanLine;
    public UILabel m_LabelGoldNumYuan;

    public UIButton m_BtnBuy;
    public UILabel m_BuyOver;

    public UIToggle previewToggle;

    [HideInInspector]
    public ShopItemModel currModel;
    /// <summary>
    /// This list is filled once in Awake, so ValidateState only tints sprites that were already
    /// under this object at that time.
    /// </summary>
    private List<UISprite> allSprite;
    private bool sufficient = true; //是否可以购买

    void Awake()
    {
        // NGUI events are wired once per instance. A click on the quality sprite goes to
        // OnIconClick, while a click on the item itself reaches OnClick through NGUI's OnClick
        // message.
        EventDelegate.Add(m_BtnBuy.onClick, OnBtnClick);
        EventDelegate.Add(previewToggle.onChange, OnToggleChange);
        UIEventListener.Get(m_QualitySp.gameObject).onClick += OnIconClick;
        allSprite = NGUITools.FindInChildren<UISprite>(this.gameObject);
    }

    void OnIconClick(GameObject go)
    {
        if (onIconClick != null)
        {
            onIconClick(this);
        }
    }

    /// <summary>
    /// NGUI sends OnClick to the clicked object, so this runs for clicks on the item's own
    /// collider.
    /// </summary>
    void OnClick()
    {
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }

    void OnToggleChange()
    {
        if (onToggleChange != null)
        {
            onToggleChange(this);
        }
    }

    void OnBtnClick()
    {
        // UIButton.current is the button NGUI is dispatching for, so only the buy button forwards
        // the current model.
        var btn = UIButton.current;
        if (btn == m_BtnBuy)
        {
            OnBuyClick(currModel);
        }
    }

    public void SetData(ShopItemModel itemModel)
    {
        currModel = itemModel;
        // Only type 2 items get a preview toggle. It is reset to off on every call, so a row that
        // is filled again does not keep an earlier choice.
        if (itemModel.type == 2)
        {
            previewToggle.gameObject.SetActive(true);
            this.previewToggle.value = false;
        }
        else
        {
            previewToggle.gameObject.SetActive(false);
        }
        // Returning here leaves the name, description, icons and price from any earlier SetData in
        // place.
        if (currModel.itemDataBase == null)
        {
            //提示一下
            HKDebug.Error("道具表中没有这个物品，数据非法 id:" + currModel.item_id);
            return;
        }

        // Names of one or two characters are spread out, so "AB" becomes "A  B".
        if (currModel.itemDataBase.name_i18n.Length > 2)
        {
            this.m_LabelName.text = currModel.itemDataBase.name_i18n;
        }
        else
        {
            this.m_LabelName.text = string.Format("{0}  {1}", currModel.itemDataBase.name_i18n.Substring(0, 1), currModel.itemDataBase.name_i18n.Substring(1));
        }

        // Escape sequences stored in the description, such as \n, become real characters.
        m_LabelContent.text = Regex.Unescape(currModel.itemDataBase.des_i18n);

        string qualityImage = string.Empty;
        qualityImage = HKItemDefine.GetQualityImage(currModel.itemDataBase.grade);
        HKIconManager.SetImage(m_QualitySp, HKAtlasDefine.COMMON_ICON_N, qualityImage);

        HKIconManager.SetImage(m_IconSp, HKAtlasDefine.ITEM_ICON_N, currModel.itemDataBase.icon);

        // The order matters. SetSale sets the currency icon and prices items that are not
        // discounted. SetMark then prices discounted items and places their icon, which SetSale
        // leaves alone.
        ValidateState();
        SetSale();
        SetMark();
    }

    /// <summary>
    /// 验证显示状态
    /// 置灰，达到购买上限等
    /// </summary>
    public void ValidateState()
    {
        //显示还是隐藏按钮
        if (currModel.limit_type != 0 && currModel.limit_LastNum <= 0)
        {
            // A limit_type of 0 means no limit. Only limited items with no purchases left swap the
            // buy button for the m_BuyOver label.
            this.m_BtnBuy.gameObject.SetActive(false);
            this.m_BuyOver.gameObject.SetActive(true);
            this.sufficient = false;
        }
        else
        {
            this.m_BtnBuy.gameObject.SetActive(true);
            this.m_BuyOver.gameObject.SetActive(false);
            this.sufficient = true;
        }
        //物品名称显示颜色，达到购买上限要变灰
        if (sufficient)
        {
            m_LabelName.color = HKItemDefine.GetQualityColorRGB(currModel.itemDataBase.grade);
        }else
        {
            CommonTools.SetLabelBlack(m_LabelName);
        }
        //所有的图片一起变色
        for (int i = 0; i < allSprite.Count; i++)
        {
            // The strike line and the sale badge are skipped because SetMark gives them their own
            // colors. Every other sprite keeps its alpha and turns white, or (0, 1, 1) once the
            // limit is used up.
            if (m_SpriteYuanLine == allSprite[i]) continue;
            if (m_SpriteSale == allSprite[i]) continue;
            allSprite[i].color = sufficient ? new Color(1f, 1f, 1f, allSprite[i].color.a) : new Color(0f, 1f, 1f, allSprite[i].color.a);
        }
    }
    /// <summary>
    /// 设置标签显示
    /// </summary>
    private void SetMark()
    {
        switch (currModel.sell_status)
        {
            // Status 0 hides both the badge and the strike line. Statuses 2 and 3 show a tinted
            // badge with fixed text. Any other value changes nothing here.
            case 0:
                m_SpriteSale.gameObject.SetActive(false);
                m_SpriteYuanLine.gameObject.SetActive(false);
                break;
            // For a discounted item, SetPrice puts the new price in m_LabelGoldNum and the
            // original price goes in m_LabelGoldNumYuan. The line sprite is made 6 pixels wider
            // than that label, and the currency icon moves to x = -146.
            case 1:
                m_SpriteSale.color = new Color(103f / 255, 8f / 255, 30f / 255);
                m_SpriteSale.gameObject.SetActive(true);
                // NGUI reads the leading [c7e8ef] as a text color, followed by the discount value
                // and the word.
                m_LabelSaleNum.text = string.Format("[c7e8ef]{0}{1}", currModel.discont_percent, "Discount");
                //价格改变,设置金币的icon位置
                SetPrice();
                //打折款式
                m_SpriteYuanLine.gameObject.SetActive(true);
                m_LabelGoldNumYuan.text = currModel.price.ToString();
                m_SpriteYuanLine.width = m_LabelGoldNumYuan.width + 6;
                m_GoldIcon.transform.localPosition = new Vector3(-146, m_GoldIcon.transform.localPosition.y);
                break;
            case 2:
                m_SpriteSale.color = new Color(1f, 103f / 255, 19f / 255);
                m_SpriteSale.gameObject.SetActive(true);
                m_SpriteYuanLine.gameObject.SetActive(false);
                m_LabelSaleNum.text = "[c7e8ef]Hot[-]";
                break;
            case 3:
                m_SpriteSale.color = new Color(40f / 255, 225f / 255, 155f / 255);
                m_SpriteSale.gameObject.SetActive(true);
                m_SpriteYuanLine.gameObject.SetActive(false);
                m_LabelSaleNum.text = "[003333]Recommended[-]";
                break;
        }
    }

    private void SetSale()
    {
        //货币类型
        string goldIcon;
        // Values other than 1, 2 and 3 get an empty sprite name.
        switch (currModel.pay_type)
        {
            case 1:
                goldIcon = "Diamond_icon";
                break;
            case 2:
                goldIcon = "Coin_icon";
                break;
            case 3:
                goldIcon = "UI_Union_Money";
                break;
            default:
                goldIcon = string.Empty;
                break;
        }
        HKIconManager.SetImage(m_GoldIcon, HKAtlasDefine.COMMON_ICON_N, goldIcon);

        // Discounted items are positioned and priced in SetMark, so this branch handles only the
        // other statuses.
        if (currModel.sell_status != 1)
        {
            //非打折设置价格位置
            m_GoldIcon.transform.localPosition = new Vector3(-52, m_GoldIcon.transform.localPosition.y);

            //价格
            SetPrice();
        }
    }

    /// <summary>
    /// 设置价格显示
    /// </summary>
    public void SetPrice()
    {
        int showPrice = 0;
        //1.非打折物品，直接显示道具表里面的price
        if (currModel.sell_status != 1)
        {
            showPrice = currModel.price;
        }
        else
        {
            //2.打折物品，根据给的折扣显示 限时购买 折扣计算
            showPrice = currModel.price * currModel.discont_percent/10;
            if (showPrice <= 0)
            {
                showPrice = 1;
            }
        }
        SetPriceStyle(showPrice);
    }

    /// <summary>
    /// 更换价格 根据物品的购买次数 价格跟着改变
    /// </summary>
    public void ChangePrice()
    {
        // The price is written back into the model, so later SetPrice calls start from it. The
        // value shown here skips the discount formula.
        currModel.price = HKSingletonMonoBehaviour<HKShopManager>.GetInstance().GetShopModelPrice(currModel, 1);
        SetPriceStyle(currModel.price);
    }

    /// <summary>
    /// 设置价格显示的颜色
    /// </summary>
    /// <param name="price"></param>
    private void SetPriceStyle(int price)
    {
        int herodata = 0;
        if (currModel.pay_type == 1)
        {
            // Diamonds (1), gold (2) and honor (3, as the buy tips pay it) are checked against the
            // hero's balance. For other currencies the balance stays 0, so any price above 0 shows red.
            herodata = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond();
        }
        else if (currModel.pay_type == 2)
        {
            herodata = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
        }
        else if (currModel.pay_type == 3)
        {
            herodata = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.currHonor;
        }
        string color;
        // A balance below the price shows the number in red. Otherwise it uses the same color as
        // the sale text. For example, 50 gold against a price of 80 shows [ff0000]80.
        if (herodata < price)
        {
            color = "[ff0000]";
        }
        else
        {
            color = "[c7e8ef]";
        }
        m_LabelGoldNum.text = color + price;
    }
}
