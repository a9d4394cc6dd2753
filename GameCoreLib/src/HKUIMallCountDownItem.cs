/*
 * Shows one countdown-mall entry from a model given to SetData, which sets the coin icon, the
 * item, the price label, the sold-out marker, the owned count and the recommend badge. SetPrice
 * reads the stored model, so it needs SetData first and can be called again to recolour the price
 * after the player's coin amount changes. OnClick passes this entry to OnItemClick.
 */
using UnityEngine;
using GameCore;

public class HKUIMallCountDownItem : MonoBehaviour
{
    public HKUIItem item;
    public UISprite spriteBuyIcon;
    public UILabel labelBuyNum;
    public UILabel labelHaveNum;            //拥有数量
    public GameObject sellOutObj;           //抢光了

    public GameObject recommendObj;

    private HKUIMallCountDownModel currModel;

    public delegate void OnClickDelegate(HKUIMallCountDownItem _item);
    public OnClickDelegate OnItemClick;

    public void SetData(HKUIMallCountDownModel _model)
    {
        currModel = _model;

        HKIconManager.SetImage(spriteBuyIcon,HKAtlasDefine.ITEM_ICON_N, CommonTools.GetIconByAttrType(_model.sellCoinType));
        CommonTools.SpriteAdaptationForHeight(spriteBuyIcon, 40);

        item.SetData(_model.itemId, CommonTools.HKUIItemType.None, HKUIDefine.WindowType.MallWindow);
        item.SetItemCountAlone(_model.itemNum, false);
        SetPrice();

        sellOutObj.SetActive(currModel.sellOut);


        labelHaveNum.text = string.Format("Owned {0}", currModel.haveNum);

        bool isVip = currModel.isRecommend;

        recommendObj.SetActive(isVip);

        if (null != item.labelName)
        {
            item.labelName.overflowMethod = UILabel.Overflow.ResizeHeight;
            // A recommended entry narrows the name label from 185 to 138 and moves it right by
            // 24.5, making room for the badge.
            item.labelName.width = isVip ? 138 : 185;
            var t = item.labelName.transform.localPosition;
            item.labelName.transform.localPosition = new Vector3(isVip ? 24.5f : 0, t.y, t.z);
        }
    }

    public void SetPrice()
    {
        int currNum = CommonTools.GetHaveNum(CommonTools.GetTreaSureTypeByAttrType(currModel.sellCoinType));
        int sellPrice = currModel.sellPrice;

        // Red when the player holds less than one unit's price, for example 30 held against a
        // price of 50; otherwise green.
        labelBuyNum.text = string.Format("[{0}]{1}[-]",
                    (currNum < sellPrice) ? HKFontColorDefine.H_D53448 : HKFontColorDefine.H_1ECD9B, sellPrice);
    }

    public HKUIMallCountDownModel GetCurrData()
    {
        return currModel;
    }

    private void OnClick()
    {
        // The click sound plays only when a listener is attached.
        if (OnItemClick != null)
        {
            HKAudio.Play(HKUIButton.ButtonSoundDic[HKUIButton.SoundType.点击出现Tips]);
            OnItemClick(this);
        }
    }
}
