/*
 * Drives one row of a shop list. SetData stores the ShopItemModel and fills in the name, the
 * quality frame, the icon and the payment-type icon, then calls SetPriceColor and ChangeColor.
 * SetPriceColor colours each price red when the hero holds less of the matching currency, and it
 * places the one or two price labels. ChangeColor decides whether the item can be bought, toggles
 * the lock, the buy button and the status label, and tints every child sprite. Awake must run
 * before ChangeColor, because it fills the sprite list that ChangeColor loops over.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;

[Hotfix]
public class HKGuildShopItem : MonoBehaviour
{

    public UILabel      m_LabelName;        //名字
    public UISprite     m_Icon;          //物品图片
    public UISprite     m_IconLock;     //物品锁
    public UISprite     m_Equip_gradeLeft;      //品阶左侧
    public UILabel      m_LabelGoldNum;    //金钱数量
    public UISprite     m_SpirteIco;    //出售的是水晶Icon
    public UILabel      m_LabelGuildSpriteNum;        //存储器数量
    public UIButton     m_BtnBuy;           //购买按钮
    public UILabel      m_BuyOver;          //销售条数

    [HideInInspector]
    public ShopItemModel currModel;

    /// <summary>
    /// Holds every UISprite found under this object when Awake runs, including the icon and lock
    /// sprites. ChangeColor retints all of them, so sprites added after Awake are not covered.
    /// </summary>
    private List<UISprite> allSprite;

    public delegate void OnBuyClickDelegate(ShopItemModel model);

    /// <summary>
    /// Invoked with currModel when the buy button is clicked, so the owner must subscribe before
    /// the row is shown.
    /// </summary>
    public OnBuyClickDelegate OnBuyClick;

    void Awake()
    {
        EventDelegate.Add(m_BtnBuy.onClick, OnBtnClick);
        //收集所有需要变灰的控件
        allSprite = NGUITools.FindInChildren<UISprite>(this.gameObject);

    }

    void Start()
    {

    }


    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        // UIButton.current names the button that fired, so only the buy button raises OnBuyClick.
        if (btn == m_BtnBuy)
        {
            OnBuyClick(currModel);
        }
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="_model">表中获取的ShopModel数据</param>
    public void SetData(ShopItemModel _model)
    {
        currModel = _model;
        string name = currModel.itemDataBase.name_i18n;
        // Names longer than two characters are shown unchanged. A two-character name "AB" becomes
        // "A  B" with two spaces between the letters. A one-character name "A" becomes "A  "
        // because Substring(1) is empty.
        if (name.Length > 2)
        {
            m_LabelName.text = name;
        }
        else
        {
            m_LabelName.text = string.Format("{0}  {1}", name.Substring(0, 1), name.Substring(1));
        }

        // This colour can be replaced by the black label style in ChangeColor when the item cannot
        // be bought.
        m_LabelName.color = HKItemDefine.GetQualityColorRGB(currModel.itemDataBase.grade);

        string imagecode = HKItemDefine.GetQualityImage(currModel.itemDataBase.grade);
        HKIconManager.SetImage(m_Equip_gradeLeft, HKAtlasDefine.COMMON_ICON_N, imagecode);
        HKIconManager.SetImage(m_Icon, HKAtlasDefine.ITEM_ICON_N, currModel.itemDataBase.icon);
        string payType = HKIconDefine.GetPayTypeIcon(currModel.pay_type);
        HKIconManager.SetImage(m_SpirteIco, HKAtlasDefine.COMMON_ICON_N, payType);

        //价格颜色设置
        SetPriceColor();
        // Runs after the model is stored so the lock, the button and the grey state match the new
        // data.
        ChangeColor();
    }


    /// <summary>
    /// 根据配置的显示数量改变颜色
    /// </summary>
    public void ChangeColor()
    {
        // The lock is hidden first and shown again only when the level gate fails, so a reused row
        // never keeps a lock from its earlier data.
        m_IconLock.gameObject.SetActive(false);

        //可购买限制条件
        bool show = false;
        // This default text stays unless a level message replaces it. The label is visible only
        // when the item is not buyable.
        m_BuyOver.text = "Sold out";
        // A guildLevel above zero marks a level gate. The level compared is the guild grade for
        // guild shop items and the hero level for level and month packages. For any other type it
        // stays 0, so such items are always locked.
        if (currModel.guildLevel > 0)
        {
            int currLevel = 0;
            if (currModel.type == (int)ServerSendShopType.ShopType.GuildShop)
            {
                currLevel = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().grade;
            }
            else if(currModel.type == (int)ServerSendShopType.ShopType.LevelPackage)
            {
                currLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
            }
            else if( currModel.type == (int)ServerSendShopType.ShopType.MonthPackage)
            {
                currLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
            }
            

            if (currLevel < currModel.guildLevel)
            {
                m_IconLock.gameObject.SetActive(true);
                // Month packages get the lock icon but keep the "Sold out" text, since only the
                // guild and level-package types set a level message.
                if (currModel.type == (int)ServerSendShopType.ShopType.GuildShop)
                {
                    m_BuyOver.text = string.Format("Guild unlocked at Lv. {0}", currModel.guildLevel);
                }
                else if (currModel.type == (int)ServerSendShopType.ShopType.LevelPackage)
                {
                    m_BuyOver.text = string.Format("Sell at Lv. {0}", currModel.guildLevel);
                }
            }

            // The item is buyable only when the level is reached and it is either unlimited
            // (limit_type 0) or still has stock. For example, guildLevel 5, currLevel 7,
            // limit_type 1 and limit_LastNum 0 give false, so the row shows "Sold out".
            show = (currLevel >= currModel.guildLevel) && ((currModel.limit_type == 0) || (currModel.limit_LastNum > 0));
        }
        else
        {
            if (currModel.limit_type == 0)
            {
                show = true;
            }
            else
            {
                show = currModel.limit_LastNum > 0;
            }
        }

        // For level and month packages the button also depends on class. An occupation_limit of -1
        // means no restriction; otherwise the button shows only when the hero's occupation
        // matches. The status label and the tint below still follow show alone.
        if (currModel.type == (int)ServerSendShopType.ShopType.LevelPackage || currModel.type == (int)ServerSendShopType.ShopType.MonthPackage)
        {
            if (currModel.itemDataBase.occupation_limit == -1)
            {
                m_BtnBuy.gameObject.SetActive(show);
            }
            else
            {
                if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation == currModel.itemDataBase.occupation_limit)
                {
                    m_BtnBuy.gameObject.SetActive(show);
                }
                else
                {
                    m_BtnBuy.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            m_BtnBuy.gameObject.SetActive(show);
        }


        m_BuyOver.gameObject.SetActive(!show);
        //文字颜色修改
        if (show)
        {
            m_LabelName.color = HKItemDefine.GetQualityColorRGB(currModel.itemDataBase.grade);
        }
        else
        {
            CommonTools.SetLabelBlack(m_LabelName);
        }

        //控件变灰或上色
        for (int i = 0; i < allSprite.Count; i++)
        {
            if (show)
            {
                // Alpha is preserved so faded sprites keep their transparency. Buyable rows get a
                // white tint, and the others lose the red channel.
                allSprite[i].color = new Color(1, 1, 1, allSprite[i].color.a);
            }
            else
            {
                allSprite[i].color = new Color(0, 1, 1, allSprite[i].color.a);
            }
        }
    }

    /// <summary>
    /// The holding compared with price depends on shop type: total diamonds for the guild shop,
    /// honour for level packages and an item count for month packages. Any other type compares
    /// against 0, so a positive price shows red. The window calls this again after a donation
    /// change.
    /// </summary>
    public void SetPriceColor()
    {
        if (currModel.price > 0)
        {
            int currHaveNum = 0;
            if(currModel.type == (int)ServerSendShopType.ShopType.GuildShop)
            {
                currHaveNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond();
            }
            else if (currModel.type == (int)ServerSendShopType.ShopType.LevelPackage)
            {
                currHaveNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.currHonor;
            }
            else if (currModel.type == (int)ServerSendShopType.ShopType.MonthPackage)
            {
                currHaveNum = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(9450);  //变换字段
            }

            string colorCode;
            if (currHaveNum < currModel.price)
            {
                colorCode = "[ff0000]";
            }
            else
            {
                colorCode = "[C7E8EF]";
            }
            m_LabelGoldNum.text = colorCode + currModel.price;
        }

        // The guild price is always checked against the hero's guildDonation, whatever the shop
        // type.
        if (currModel.guildPrice > 0)
        {
            int currHaveNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.guildDonation;
            string colorCode;
            if (currHaveNum < currModel.guildPrice)
            {
                colorCode = "[ff0000]";
            }
            else
            {
                colorCode = "[C7E8EF]";
            }
            m_LabelGuildSpriteNum.text = colorCode + currModel.guildPrice;
        }
        // A label whose price is zero or less is hidden rather than cleared.
        m_LabelGoldNum.gameObject.SetActive((currModel.price > 0));
        m_LabelGuildSpriteNum.gameObject.SetActive((currModel.guildPrice > 0));

        // Only the gold label's y is kept and used for both labels, and z is reset to 0. With both
        // prices the labels sit at x -90 and x 75; with one price, that label moves to x -15.
        Vector3 n = m_LabelGoldNum.transform.localPosition;
        float y = n.y;
        if(currModel.price > 0 && currModel.guildPrice > 0)
        {
            m_LabelGoldNum.transform.localPosition = new Vector3(-90, y, 0);
            m_LabelGuildSpriteNum.transform.localPosition = new Vector3(75, y, 0);
        }
        else if(currModel.price > 0)
        {
            m_LabelGoldNum.transform.localPosition = new Vector3(-15, y, 0);
        }
        else if (currModel.guildPrice > 0)
        {
            m_LabelGuildSpriteNum.transform.localPosition = new Vector3(-15, y, 0);
        }
    }
}
