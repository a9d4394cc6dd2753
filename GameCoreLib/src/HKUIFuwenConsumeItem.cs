/*
 * Shows one rune consume slot and reports clicks on it. SetData stores the slot data and hides the
 * item body for an empty slot. For a filled slot it shows the item icon with the icon's own click
 * turned off, sets the green arrow from the inlay data manager, and clears the selected look.
 * OnClick passes clicks on non-empty slots to the mClick callback, so the owner decides the
 * selection and calls SetSelectedState.
 */
using UnityEngine;
using CatLib;
using XLua;

public class HKUIFuwenConsumeItem : MonoBehaviour {

    public HKUIItem consumeItem;

    public UISprite upperSprite;

    public UISprite selectedBg;

    [HideInInspector]
    public table_item_model itemData;

    public GameObject shitiItem;

    public MenuClick mClick;

    public HKWingInalyFuwenItemData myData;

    public delegate void MenuClick(HKUIFuwenConsumeItem _item);

    public void SetData(HKWingInalyFuwenItemData _data, int _wingID)
    {
        if (_data == null)
        {
            return;
        }
        myData = _data;
        if (myData.isEmptyFlag)
        {
            shitiItem.SetActive(false);
            return;
        }
        shitiItem.SetActive(true);
        // itemData has to be assigned before SetHigherFlag runs, because SetHigherFlag reads
        // itemData.id.
        itemData = myData.fuwenItem.itemModel;
        consumeItem.SetData(myData.fuwenItem.itemModelId, CommonTools.HKUIItemType.ShowItemInfomation,HKUIDefine.WindowType.WingWindow);
        // Clicks on the icon are turned off so that taps reach this slot's OnClick and not the
        // item's own info handling.
        consumeItem.ChangeOnclickEnabled(false);
        SetHigherFlag(_wingID);
        SetSelectedState(false);
    }

    public void SetHigherFlag(int _wingId)
    {
        upperSprite.gameObject.SetActive(HKSingletonMonoBehaviour<HKWingInalyDataManager>.GetInstance().CanShowGreenArrow(_wingId, itemData.id));
    }

    /// <summary>
    /// 设置按下状态
    /// </summary>
    /// <param name="_isSelected"></param>
    public void SetSelectedState(bool _isSelected)
    {
        selectedBg.gameObject.SetActive(_isSelected);
    }

    public bool HasSelectedState()
    {
        // This reads activeInHierarchy, so it returns false whenever any parent of selectedBg is
        // inactive, even after SetSelectedState(true).
        return selectedBg.gameObject.activeInHierarchy;
    }

    public void OnClick()
    {
        // myData is read here without a null check, so OnClick depends on an earlier SetData call
        // with non-null data. Empty slots ignore the click.
        if (myData.isEmptyFlag)
        {
            return;
        }
        if (mClick != null)
        {
            mClick(this);
        }
    }

}
