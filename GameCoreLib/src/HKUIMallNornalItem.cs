/*
 * One shop cell. SetData draws a model's icon, count, price, limit text, mask and selection state.
 * ResetData redraws the same model after its purchase data changes. A click plays a sound and
 * hands the cell to the OnItemClick delegate, which the owning row sets.
 */
using UnityEngine;

/// <summary>
/// 正常商城物品控件
/// </summary>
public class HKUIMallNornalItem : MonoBehaviour
{
    /// <summary>
    /// 物品模型
    /// </summary>
    public HKUIItem item;
    /// <summary>
    /// 选中对象
    /// </summary>
    public UISprite spriteSelected;
    /// <summary>
    /// 购买货币类型
    /// </summary>
    public UISprite spriteBuyIcon;
    /// <summary>
    /// 购买数量
    /// </summary>
    public UILabel labelBuyNum;
    /// <summary>
    /// 购买提示语句
    /// </summary>
    public UILabel tipLabel;
    /// <summary>
    /// 是否可购买的遮罩
    /// </summary>
    public UISprite maskSp;
    /// <summary>
    /// 限购标识
    /// </summary>
    public GameObject limitFlag;

    /// <summary>
    /// 当前正常商店物品数据
    /// </summary>
    private HKUIMallNornalModel currShopData;

    /// <summary>
    /// 点击回调
    /// </summary>
    public OnClickDelegate OnItemClick;
    /// <summary>
    /// Signature shared with the row's delegate, so the row's method can be assigned directly.
    /// </summary>
    public delegate void OnClickDelegate(HKUIMallNornalItem _item);

    /// <summary>
    /// 重置物品数据，不对控件进行初始化操作，只初始化数据项
    /// </summary>
    public void ResetData()
    {
        //检验是否限购物品
        currShopData.CheckBuyLimit();
        // CheckBuyLimit runs on the model before SetData reads it again.
        SetData(currShopData);
    }

    /// <summary>
    /// 设置物品数据
    /// </summary>
    public void SetData(HKUIMallNornalModel _shopData)
    {
        currShopData = _shopData;

        //设置出售物品购买方式图标
        HKIconManager.SetImage(spriteBuyIcon, HKAtlasDefine.ShopItem_ICON_ARR, CommonTools.GetIconByAttrType(currShopData.sellCoinType), false);
        // The currency icon is scaled to a height of 40.
        CommonTools.SpriteAdaptationForHeight(spriteBuyIcon, 40);

        //设置物品ICON
        item.SetData(currShopData.itemId, CommonTools.HKUIItemType.None, HKUIDefine.WindowType.MallWindow);
        //设置出售物品数量
        item.SetItemCountAlone(currShopData.itemNum, true);
        //设置物品价格
        SetPrice();

        //初始化完成之后取消选中状态
        ChangeSelected(false);

        //不可购买时显示遮罩
        maskSp.gameObject.SetActive(!currShopData.IsCanBuy);

        // Visibility of the mask follows the model's IsCanBuy.
        tipLabel.text = currShopData.BuyLimitStr;

        if (null != limitFlag)
        {
            limitFlag.gameObject.SetActive(currShopData.IsLimit);
        }

        if (null != item.labelName)
        {
            // A name width of 138 at x 24.5 applies only when a limit flag exists and the item is
            // limited. Otherwise the width is 185 at x 0. With ResizeHeight, the label grows in
            // height instead of widening.
            bool flag = null != limitFlag && currShopData.IsLimit;
            item.labelName.overflowMethod = UILabel.Overflow.ResizeHeight;
            item.labelName.width = !flag ? 185 : 138;
            Vector3 p = item.labelName.transform.localPosition;
            item.labelName.transform.localPosition = new Vector3(!flag ? 0 : 24.5f, p.y, p.z);
        }
    }

    /// <summary>
    /// 设置购买需求货币数量
    /// </summary>
    public void SetPrice()
    {
        //拥有的数量
        int ownNum = CommonTools.GetHaveNum(CommonTools.GetTreaSureTypeByAttrType(currShopData.sellCoinType));
        //出售的价格
        int sellPrice = currShopData.sellPrice;

        //购买所需的数量
        labelBuyNum.text = string.Format("[{0}]{1}[-]", ownNum < sellPrice ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_C7E9EF, sellPrice);
    }


    /// <summary>
    /// 改变选中状态
    /// </summary>
    /// <param name="b"></param>
    public void ChangeSelected(bool b)
    {
        //设置选中对象显示状态
        CommonTools.SetActive(spriteSelected, b);
    }

    /// <summary>
    /// 当前控件所持有的正常商店数据
    /// </summary>
    /// <returns></returns>
    public HKUIMallNornalModel GetCurrData()
    {
        return currShopData;
    }

    /// <summary>
    /// 点击会触发的回调
    /// </summary>
    void OnClick()
    {
        // The selection sound plays only when a callback is set. NGUI sends OnClick to this
        // component when its collider is clicked.
        if (OnItemClick != null)
        {
            HKAudio.Play(HKUIButton.ButtonSoundDic[HKUIButton.SoundType.选中item], 1f);
            OnItemClick(this);
        }
    }
}
