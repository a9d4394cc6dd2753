/*
 * Shows one discounted item of the seven-day limited shop and sends a buy request when its button
 * is clicked. SetData draws the item, both prices and the button from a shop entry. The click
 * handler checks the Diamond balance against the discounted price again before it requests the
 * purchase, and shows a shortage tip if the balance is too low.
 */
using UnityEngine;

public class HKUISevenDayTargetLimitShopItem : MonoBehaviour
{
    public HKUIItem buyItem;
    public UILabel originPriceLabel;
    public UILabel currPriceLabel;
    public UIButton buyButton;
    public UILabel buyBtnCurrPriceLabel;
    public GameObject canBuyObj;//可以买的时候显示的图标
    public UILabel buyBtnTitle;

    /// <summary>
    /// The click handler reads this entry's Id and price, so the button must not be clicked before
    /// SetData has been given a non-null entry.
    /// </summary>
    public HKSevenDayTargetLimitShopDataItem data;

    private void Start()
    {
        EventDelegate.Add(buyButton.onClick, EventClick_BuyItem);
    }

    public void SetData(HKSevenDayTargetLimitShopDataItem _data)
    {
        // A null entry is ignored, so the previous entry and its display stay in place.
        if (_data == null)
        {
            return;
        }
        data = _data;

        buyItem.SetData(data.Data.item_id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.SevenDayTargetWindow);
        buyItem.SetItemCountAlone(data.Data.item_count, false);

        originPriceLabel.text = data.Data.price_original.ToString();
        currPriceLabel.text = data.Data.price_discount.ToString();

        // Only the Buyed and NoBuy states update the button. Any other state leaves the visuals
        // from the previous call.
        if (data.BuyState == SevenDayTargetLimitShopState.Buyed)
        {
            canBuyObj.SetActive(false);
            CommonTools.SetBtnState(buyButton, false);
            buyBtnTitle.text = "Purchased";
        }
        else if (data.BuyState == SevenDayTargetLimitShopState.NoBuy)
        {
            canBuyObj.SetActive(true);
            CommonTools.SetBtnState(buyButton, true);

            var str = "Purchase";
            var priceStr = data.Data.price_discount.ToString();
            // If the balance is below the discounted price, the title and the price are wrapped in
            // NGUI color markup. For example, 80 Diamonds against a price of 100 marks both. The
            // button stays enabled so that a click can still show the shortage tip.
            if (CommonTools.GetHaveNum(HKTreaSureDefine.TreaSureType.Diamond) < data.Data.price_discount)
            {
                str = string.Format("[ff0000]{0}[-]", str);
                priceStr = string.Format("[ff0000]{0}[-]", priceStr);
            }

            buyBtnTitle.text = str;
            buyBtnCurrPriceLabel.text = priceStr;
        }
    }

    //购买
    private void EventClick_BuyItem()
    {
        var button = UIButton.current;
        if (button == buyButton)
        {
            // The balance can change after SetData drew the button, so it is checked again here.
            if (CommonTools.GetHaveNum(HKTreaSureDefine.TreaSureType.Diamond) >= data.Data.price_discount)
            {
                HKRequestManager.getInstance().RequestSevenDayTargetBuyLimitShop(data.Id);
            }
            else
            {
                CommonTools.ShowItemFromTip(1312, data.Data.price_discount);
            }
        }
    }
}
