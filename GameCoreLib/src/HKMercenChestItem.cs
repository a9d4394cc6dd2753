/*
 * Drives one recruitment chest's two buttons, draw once and draw ten. Prices and currency icons
 * come from HKMercenRecruitManager for the chest's type. The caller sets type first and then calls
 * SetOnceState and SetDozenState to fill in the buttons. Both buttons share one click handler,
 * which sends the one-draw or ten-draw request.
 */
using UnityEngine;

/// <summary>
/// 佣兵招募的一个宝箱（金币、钻石、VIP）：抽一次（可能免费）与抽十次的按钮和价格
/// </summary>
public class HKMercenChestItem : MonoBehaviour
{
    public delegate void OnItemDetailClickDelegate(HKDestinyItem _item);
    public OnItemDetailClickDelegate OnItemDetailClick = null;

    /// <summary>
    /// 抽奖类型（HKDestinyDefine.lotteryGoldType / lotteryDiamondType / lotteryVIPType）
    /// </summary>
    [HideInInspector]
    public int type;

    public UIButton once_btn;
    public UILabel once_coin_label;
    public UISprite once_coin_sp;
    public UILabel freeLabel;

    public UIButton dozen_btn;
    public UILabel dozen_coin_label;
    public UISprite dozen_coin_sp;

    private void Awake()
    {
        if (null != once_btn)
        {
            EventDelegate.Add(once_btn.onClick, OnBtnClick);
        }
        if (null != dozen_btn)
        {
            EventDelegate.Add(dozen_btn.onClick, OnBtnClick);
        }
    }

    /// <summary>
    /// 抽一次：免费时显示免费字样、不显示价格
    /// </summary>
    public void SetOnceState(bool _isFree)
    {
        if (null != freeLabel)
        {
            freeLabel.gameObject.SetActive(_isFree);
        }
        if (null != once_coin_sp)
        {
            once_coin_sp.enabled = !_isFree;
            // The icon is still set while hidden, so it is already correct when the draw stops
            // being free.
            HKIconManager.SetImage(once_coin_sp, HKAtlasDefine.COMMON_ICON_N, CommonTools.GetIconByType(HKMercenRecruitManager.GetInstance().GetExtractIconType(type)));
        }
        if (null != once_coin_label)
        {
            once_coin_label.gameObject.SetActive(!_isFree);
            // The second argument of GetExtractCoin picks the single-draw price here and the
            // ten-draw price in SetDozenState.
            once_coin_label.text = PriceText(HKMercenRecruitManager.GetInstance().GetExtractCoin(type, true));
        }
    }

    /// <summary>
    /// 抽十次的价格
    /// </summary>
    public void SetDozenState()
    {
        if (null != dozen_coin_sp)
        {
            HKIconManager.SetImage(dozen_coin_sp, HKAtlasDefine.COMMON_ICON_N, CommonTools.GetIconByType(HKMercenRecruitManager.GetInstance().GetExtractIconType(type)));
        }
        if (null != dozen_coin_label)
        {
            dozen_coin_label.text = PriceText(HKMercenRecruitManager.GetInstance().GetExtractCoin(type, false));
        }
    }

    /// <summary>
    /// 价格，自己的金币（金币箱）或钻石不够时标红
    /// </summary>
    private string PriceText(int _coin)
    {
        HKSpriteData hero = HKSpriteManager.GetInstance().Hero.Data;
        // Only the gold chest is compared against gold; every other type, VIP included, is
        // compared against diamonds.
        int myCoin = type == HKDestinyDefine.lotteryGoldType ? hero.gold : hero.Diamond;
        // Builds an NGUI colour-tagged string: the colour code from comparing the owned amount
        // with the price, then x and the formatted price, closed by [-].
        return string.Format("[{1}]x{0}[-]", CommonTools.ItemValueFormat(_coin), CommonTools.GetColorStrForCompare(myCoin, _coin));
    }

    private void OnBtnClick()
    {
        // UIButton.current is the button whose onClick is firing, so one handler can serve both
        // buttons.
        UIButton btn = UIButton.current;
        if (btn == once_btn)
        {
            HKMercenRecruitManager.GetInstance().RequestDestinyOne(type);
        }
        else if (btn == dozen_btn)
        {
            HKMercenRecruitManager.GetInstance().RequestDestinyTen(type);
        }
    }
}
