/*
 * Fills one shop entry with the item's name tinted by grade, its unescaped description, source
 * text, currency icon and price, then decides whether the buy button is usable and what limit tip
 * to show. SetBuyNum and the click handler both read the model that SetData stores, so SetData has
 * to run first. A click plays a sound and passes the stored model to the purchase tip window.
 */
using System.Text.RegularExpressions;
using UnityEngine;

public class HKUIItemBuy : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelDes;
    public UILabel labelcom_from_des;
    public UISprite spriteBuyIcon;
    public UILabel labelBuyNum;
    public UIButton btnBuy;

    public UILabel tipsLabel;

    private HKUIMallNornalModel currData;
    private void Awake()
    {
        EventDelegate.Add(btnBuy.onClick, OnBtnClick);
    }

    // fill in the data
    public void SetData(HKUIMallNornalModel _shopData)
    {
        // A null model hides the entry and returns early, so currData keeps whatever was set last.
        gameObject.SetActive(null != _shopData);
        if (_shopData == null)
        {
            return;
        }

        currData = _shopData;
        labelName.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(currData.ItemData.grade), currData.ItemData.name_i18n);
        // Regex.Unescape turns escape sequences kept in the text, such as \n, into real
        // characters.
        labelDes.text = Regex.Unescape(currData.ItemData.des_i18n);
        labelcom_from_des.text = currData.ItemData.com_from_des_i18n;
        HKIconManager.SetImage(spriteBuyIcon, HKAtlasDefine.ShopItem_ICON_ARR, CommonTools.GetIconByAttrType(currData.sellCoinType));
        CommonTools.SpriteAdaptationForHeight(spriteBuyIcon, 40);
        SetBuyNum();
        // The button is usable only if the entry is buyable and, when limited, not used up. For
        // example, with limit 3, bought 2 stays enabled and bought 3 disables it. Unlimited
        // entries ignore the counts.
        var _enable = true;
        if (!currData.IsCanBuy)
            _enable = false;
        else
        {
            if (currData.IsLimit)
            {
                var _isOverLimit = currData.alreadyBuyNum >= currData.limitNum;
                if (_isOverLimit)
                    _enable = false;
            }
        }
        CommonTools.SetBtnState(btnBuy, _enable);

        // tipsLabel is optional. It is cleared first so that a reused entry which is no longer
        // limited does not keep an old tip.
        if(null != tipsLabel)
        {
            tipsLabel.text = string.Empty;
            if (currData.IsLimit)
            {
                if (currData.mallType == HKMallDefine.MallType.PeeragShop)
                {
                    var _isOverLimit = currData.alreadyBuyNum >= currData.limitNum;
                    // The length of the period comes from a game parameter, not from the model.
                    var _day = HKGameParam.juewei_shop_update_time;
                    tipsLabel.text = string.Format("[{0}]{1}-day Limited Purchase: {2}/{3}[-]", !_isOverLimit ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448, _day, currData.alreadyBuyNum, currData.limitNum);
                }
                else if (currData.mallType == HKMallDefine.MallType.fenDiamond)
                {
                    var _isOverLimit = currData.alreadyBuyNum >= currData.limitNum;
                    tipsLabel.text = string.Format("[{0}]Daily Limited Purchase: {1}/{2}[-]", !_isOverLimit ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448, currData.alreadyBuyNum, currData.limitNum);
                }
                else 
                {
                    var _isOverLimit = currData.alreadyBuyNum >= currData.limitNum;
                    tipsLabel.text = string.Format("[{0}]Limited Purchase: {1}/{2}[-]", !_isOverLimit ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448, currData.alreadyBuyNum, currData.limitNum);
                }
            }
        }
    }

    public void SetBuyNum()
    {
        // Holdings are looked up by converting the sell currency's attribute type into a treasure
        // type.
        var _haveNum = CommonTools.GetHaveNum(CommonTools.GetTreaSureTypeByAttrType(currData.sellCoinType));
        var _needNum = currData.sellPrice;
        // The price turns red when holdings are below it. For example, holding 50 against a price
        // of 80 gives red, and holding 80 gives green.
        labelBuyNum.text = string.Format("[{0}]{1}[-]", _haveNum < _needNum ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_1ECD9B, _needNum);
    }

    private void OnBtnClick()
    {
        HKAudio.Play(HKUIButton.ButtonSoundDic[HKUIButton.SoundType.点击出现Tips]);

        var _buyTip = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIMallBuyTip>(HKUIDefine.WindowType.MallBuyTip, false);
        _buyTip.SetData(currData, null);
    }
}
