/*
 * Shows one hot mall entry: item icon, discount badge, original and current price, remaining
 * count, privilege name and sold-out overlay. It serves both as a pooled grid child through
 * SetData and as a scroll list row through OnSetItemData. Clicks on entries tied to a privilege go
 * to the inherited onItemClick, and other clicks go to the OnItemClick delegate.
 */
using UnityEngine;

public class HKUIMallHotItem : BaseListItem
{
    public HKUIItem item;
    public UILabel labelSale;
    public UISprite spriteCostPriceIcon;
    public UILabel labelCostPrice;
    public UISprite spriteCurrPriceIcon;
    public UILabel labelCurrPrice;
    public UILabel labelSurplusNum;
    public UILabel labelTeQuan;
    public GameObject lockObj;
    public UILabel labelLock;
    public GameObject sellOutObj;

    private HKUIMallHotModel currModel;
    public delegate void OnClickDelegate(HKUIMallHotItem _item);
    public OnClickDelegate OnItemClick;

    public override void OnSetItemData(int index, object obj)
    {
        // A null row object hides the entry and skips binding.
        gameObject.SetActive(obj != null);
        if (obj == null)
        {
            return;
        }
        InitWityItem(obj as HKUIMallHotModel);
        base.OnSetItemData(index, obj);
    }

    public void InitWityItem(HKUIMallHotModel _model)
    {
        SetData(_model);
    }

    public void SetData(HKUIMallHotModel _model)
    {
        currModel = _model;
        item.SetData(currModel.ItemData, CommonTools.HKUIItemType.None, HKUIDefine.WindowType.MallWindow);
        CommonTools.SetActive(labelSale, _model.saleNum > 0);
        if (_model.saleNum > 0)
        {
            // saleNum counts tenths of the price. For example, 8 gives (10 - 8) * 10 = 20% OFF.
            var _sale = (10 - _model.saleNum) * 10;
            labelSale.text = string.Format("{0}% OFF", _sale);
        }

        SetPrice();
        // The count is red at zero or below.
        labelSurplusNum.text = string.Format("[{0}]{1}[-]", _model.surplusNum <= 0 ? "ff0000" : "B5C9E5", _model.surplusNum);

        // Privilege
        var _isHaveQuan = _model.limitTeQuan >= 0;
        if (null != labelTeQuan)
            labelTeQuan.gameObject.SetActive(_isHaveQuan);
        var _quanDes = string.Empty;
        if (_isHaveQuan)
        {
            _quanDes = DataBaseManager<HKSuperRightsManager, table_super_rights>.GetInstance().GetSuperRightsById(_model.limitTeQuan).name_i18n;
            if (null != labelTeQuan)
                labelTeQuan.text = _quanDes;
        }

        // _isLock is false here, so the lock overlay stays hidden and only a count of zero or
        // below marks the entry sold out. The collider is then disabled to block clicks.
        var _isLock = false;
        if (null != lockObj)
            lockObj.SetActive(false);
        var _isSell = !_isLock && _model.surplusNum <= 0;
        sellOutObj.SetActive(_isSell);
        gameObject.GetComponent<BoxCollider2D>().enabled = !_isLock && !_isSell;
    }

    // Attribute refresh
    public void SetPrice()
    {
        labelCostPrice.text = currModel.costPrice.ToString();
        HKIconManager.SetImage(spriteCostPriceIcon, HKAtlasDefine.COMMON_ICON_N, CommonTools.GetIconByAttrType(currModel.sellCoinType));
        CommonTools.SpriteAdaptationForHeight(spriteCostPriceIcon, 40);

        // The current price is compared with Diamond holdings, while the icons follow
        // sellCoinType.
        var _haveNum = CommonTools.GetHaveNum(HKTreaSureDefine.TreaSureType.Diamond);
        labelCurrPrice.text = string.Format("[{0}]{1}[-]", _haveNum < currModel.sellPrice ? "ff0000" : "00F6FF", currModel.sellPrice);
        HKIconManager.SetImage(spriteCurrPriceIcon, HKAtlasDefine.COMMON_ICON_N, CommonTools.GetIconByAttrType(currModel.sellCoinType));
        CommonTools.SpriteAdaptationForHeight(spriteCurrPriceIcon, 40);
    }

    public HKUIMallHotModel GetCurrData()
    {
        return currModel;
    }

    private void OnClick()
    {
        HKAudio.Play(HKUIButton.ButtonSoundDic[HKUIButton.SoundType.点击出现Tips]);

        if (currModel.limitTeQuan >= 0)
        {
            // onItemClick is not declared in this class, so it comes from BaseListItem.
            if (onItemClick != null)
            {
                onItemClick(this);
            }
        }
        else
        {
            if (OnItemClick != null)
                OnItemClick(this);
        }

    }
}
