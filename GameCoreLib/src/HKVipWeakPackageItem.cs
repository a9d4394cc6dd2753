using System;
using UnityEngine;

/// <summary>
/// One week pack of the VIP window: its level, prices and buy button. Buying only sends the
/// request; the pack counts as bought once the server's reply lands in HKUIVIPManager.hasBuyWeekPack.
/// </summary>
public class HKVipWeakPackageItem : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel originalPriceLabel;
    public UILabel priceLabel;
    public UIButton buyBtn;
    public GameObject boughtMark;

    [NonSerialized]
    public table_vip data;
    private bool hasBuy;

    /// <summary>
    /// Shows the pack; _canBuy is called (at once) when the hero's VIP level reaches it and it
    /// is not bought yet, so the page can count buyable packs.
    /// </summary>
    public void SetData(table_vip _data, bool _hasBuy, Action _canBuy)
    {
        data = _data;
        hasBuy = _hasBuy;
        if (data == null) return;
        if (nameLabel != null) nameLabel.text = "VIP" + data.vip_level;
        if (originalPriceLabel != null) originalPriceLabel.text = data.gift_original_diamond.ToString();
        if (priceLabel != null) priceLabel.text = data.gift_price_diamond.ToString();
        if (boughtMark != null) boughtMark.SetActive(hasBuy);

        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        int heroLevel = hero == null ? 0 : hero.Data.VipLevel;
        bool canBuy = !hasBuy && heroLevel >= data.vip_level;
        if (buyBtn != null)
        {
            buyBtn.gameObject.SetActive(!hasBuy);
            buyBtn.onClick.Clear();
            EventDelegate.Add(buyBtn.onClick, OnBuy);
        }
        if (canBuy && _canBuy != null) _canBuy();
    }

    void OnBuy()
    {
        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (data == null || hasBuy || hero == null || hero.Data.VipLevel < data.vip_level) return;
        HKRequestManager.getInstance().VipBuyWeekPackage((byte)data.vip_level);
    }
}
