using UnityEngine;

/// <summary>
/// One reward shown as an item icon with its quality frame, name and count; reused from pools by
/// the gift, rebirth and item-gain windows.
/// </summary>
public class HKRewardItem : MonoBehaviour
{
    public UISprite iconSprite;
    public UISprite gradeSprite;
    public UILabel nameLabel;
    public UILabel numLabel;

    private int currItemId;
    private bool canShowTips;

    /// <summary>
    /// Shows the item _itemId with count _num. The name and the count labels are shown only when
    /// asked; with _canShowTips a click opens the item's tips. (The meaning of the three flags is
    /// read from the callers, which always pass false, true and, where given, true.)
    /// </summary>
    public void SetShowInfo(int _itemId, int _num, bool _showName, bool _showNum, bool _canShowTips = false)
    {
        currItemId = _itemId;
        canShowTips = _canShowTips;
        table_item_model itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_itemId);
        if (null != itemData)
        {
            HKIconManager.SetImage(iconSprite, HKAtlasDefine.ITEM_ICON_N, itemData.icon);
            HKIconManager.SetImage(gradeSprite, HKAtlasDefine.ITEM_ICON_N, HKItemDefine.GetQualityImage(itemData.grade));
        }
        if (null != nameLabel)
        {
            nameLabel.gameObject.SetActive(_showName);
            if (_showName && null != itemData)
            {
                nameLabel.text = itemData.name_i18n;
                nameLabel.color = HKItemDefine.GetQualityColorRGB(itemData.grade);
            }
        }
        if (null != numLabel)
        {
            numLabel.gameObject.SetActive(_showNum);
            numLabel.text = _num.ToString();
        }
    }

    private void OnClick()
    {
        if (canShowTips)
        {
            CommonTools.ShowItemTips(currItemId);
        }
    }
}
