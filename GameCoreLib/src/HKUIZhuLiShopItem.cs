/*
 * Shows one discounted shop item with its original and current price, and handles buying it with
 * diamonds.
 */
using UnityEngine;

public class HKUIZhuLiShopItem : MonoBehaviour
{
	public HKUIItem buyItem;
	public UILabel originPriceLabel;
	public UILabel currPriceLabel;
	public UIButton buyButton;
	public UILabel buyBtnCurrPriceLabel;
	public GameObject canBuyObj;
	public UILabel buyBtnTitle;

	public HKSevenDayTargetLimitShopDataItem data;

	private void Start()
	{
		EventDelegate.Add(this.buyButton.onClick, new EventDelegate.Callback(this.EventClick_BuyItem));
	}

	public void SetData(HKSevenDayTargetLimitShopDataItem _data)
	{
		// Null data leaves the slot showing whatever it held before.
		if(_data == null)
		{
			return;
		}

		this.data = _data;
		this.buyItem.SetData(this.data.Data.item_id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.SevenDayTargetWindow);
		this.buyItem.SetItemCountAlone(this.data.Data.item_count, false);
		this.originPriceLabel.text = this.data.Data.price_original.ToString();
		this.currPriceLabel.text = this.data.Data.price_discount.ToString();

		// Only Buyed and NoBuy change the button. Any other state keeps the previous display.
		if(this.data.BuyState == SevenDayTargetLimitShopState.Buyed)
		{
			this.canBuyObj.SetActive(false);
			CommonTools.SetBtnState(this.buyButton, false);
			this.buyBtnTitle.text = "Purchased";
		}
		else if(this.data.BuyState == SevenDayTargetLimitShopState.NoBuy)
		{
			this.canBuyObj.SetActive(true);
			CommonTools.SetBtnState(this.buyButton, true);
			string title = "Purchase"; string titlePrice = this.data.Data.price_discount.ToString();

			// When held diamonds fall short, the title and price turn red through NGUI colour
			// tags. The button stays enabled, so a click can still show the tip.
			if(CommonTools.GetHaveNum(HKTreaSureDefine.TreaSureType.Diamond) < this.data.Data.price_discount)
			{
				title = string.Format("[ff0000]{0}[-]", title);
				titlePrice = string.Format("[ff0000]{0}[-]", titlePrice);
			}

			this.buyBtnTitle.text = title;
			this.buyBtnCurrPriceLabel.text = titlePrice;
		}
	}

	private void EventClick_BuyItem()
	{
		if(UIButton.current == this.buyButton)
		{
			// Diamonds are checked again at click time, since the count may have changed since
			// SetData. When they are short, a tip with the price is shown instead of a request.
			if(CommonTools.GetHaveNum(HKTreaSureDefine.TreaSureType.Diamond) >= this.data.Data.price_discount)
			{
				HKRequestManager.getInstance().RequestSevenDayTargetBuyLimitShop(this.data.Id);
			}
			else
			{
				CommonTools.ShowItemFromTip(1312, this.data.Data.price_discount);
			}
		}
	}
}
