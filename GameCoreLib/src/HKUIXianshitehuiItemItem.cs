/*
 * Shows one item of an offer: name, grade colour and frame, icon, count, and a price with or
 * without a discount. Buy clicks are reported through OnBuyClick. SetData reads everything from
 * the HKXianshitehuiItemModel it keeps in currModel. SetBuyState swaps the buy button for the
 * sold-out button. OnBuyClick has to be assigned before the buy button can be clicked.
 */
using GameCore;
using UnityEngine;

public class HKUIXianshitehuiItemItem : MonoBehaviour
{
    public delegate void OnBuyClickDelegate(HKXianshitehuiItemModel model);

    public UILabel m_LabelName;
    public UISprite m_Icon;
    public UISprite m_Equip_gradeLeft;
    public UILabel m_LabelGoldNum;
    public UIButton m_BtnBuy;
    public UIButton m_BuyOver;
    public UILabel labelNum;

    /// <summary>
    /// 礼包打折角标
    /// </summary>
    public UISprite m_SpriteSale;

    /// <summary>
    /// 礼包打折数值
    /// </summary>
    public UILabel m_LabelSaleNum;

    /// <summary>
    /// 礼包原价横线
    /// </summary>
    public UISprite m_SpriteYuanLine;
    /// <summary>
    /// 礼包原价数值
    /// </summary>
    public UILabel m_LabelGoldNumYuan;

    [UnityEngine.HideInInspector]
    public HKXianshitehuiItemModel currModel;

    /// <summary>
    /// Receives currModel when the buy button is clicked.
    /// </summary>
    public HKUIXianshitehuiItemItem.OnBuyClickDelegate OnBuyClick;

    void Awake()
    {
        EventDelegate.Add(m_BtnBuy.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        // UIButton.current is the button raising the click; only m_BtnBuy is registered, so the
        // check matches it.
        UIButton btn = UIButton.current;
        if (btn == m_BtnBuy)
        {
            OnBuyClick(currModel);
            return;
        }
    }

    public void SetData(HKXianshitehuiItemModel _model)
    {
        currModel = _model;

        string name = currModel.ItemDataBase.name_i18n;
        // Names longer than two characters are shown as they are; shorter ones are split after the
        // first character with two spaces, so "AB" becomes "A  B".
        if (name.Length > 2)
        {
            m_LabelName.text = name;
        }
        else
        {
            m_LabelName.text = string.Format("{0}  {1}",name.Substring(0, 1),name.Substring(1));
        }
        m_LabelName.color = HKItemDefine.GetQualityColorRGB(currModel.ItemDataBase.grade);

        // The count comes from the item row in Model, not from the item definition.
        labelNum.text = _model.Model.item_num.ToString();

        string spriteName = HKItemDefine.GetQualityImage(currModel.ItemDataBase.grade);
        HKIconManager.SetImage(m_Equip_gradeLeft, 
            HKAtlasDefine.COMMON_ICON_N, spriteName);
        HKIconManager.SetImage(m_Icon,
           HKAtlasDefine.ITEM_ICON_N, currModel.ItemDataBase.icon);

        SetBuyState(currModel.buyOver);

        if (_model.Model.discount > 0)
        {
            m_SpriteYuanLine.transform.gameObject.SetActive(true);
            m_LabelGoldNumYuan.text = _model.Model.consume_diamond.ToString();
            m_SpriteYuanLine.width = m_LabelGoldNumYuan.width + 6;

            // Both branches show discount_consume_diamond as the main price; they differ only in
            // position and in the extra discount parts.
            m_LabelGoldNum.text = _model.Model.discount_consume_diamond.ToString();
            m_LabelGoldNum.transform.localPosition = new Vector3(-92,-54,0);
            m_SpriteSale.color = new Color(103/255f, 8/255f, 30f/255f);
            m_SpriteSale.transform.gameObject.SetActive(true);
            m_LabelSaleNum.text = string.Format("[c7e8ef]{0}{1}", currModel.Model.discount / 10f, "Discount");
        }
        else
        {
            m_SpriteYuanLine.transform.gameObject.SetActive(false);
            m_LabelGoldNum.text = _model.Model.discount_consume_diamond.ToString();
            m_LabelGoldNum.transform.localPosition = new Vector3(0, -54, 0);
            m_SpriteSale.transform.gameObject.SetActive(false);
        }
    }

    public void SetBuyState(bool _isBuyOver)
    {
        // Exactly one of the two buttons is visible.
        m_BtnBuy.gameObject.SetActive(!_isBuyOver);
        m_BuyOver.gameObject.SetActive(_isBuyOver);
    }
}
