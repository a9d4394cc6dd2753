using UnityEngine;

/// <summary>
/// 道具信息面板: an item's icon, name and description; optionally the owned count against a needed
/// count.
/// </summary>
public class HKUIItemInfoPanel : MonoBehaviour
{
    public HKUIItem item;
    public UILabel nameLabel;
    public UILabel desLabel;

    /// <summary>
    /// A null item leaves the panel as it was.
    /// </summary>
    public void SetData(table_item_model _itemModel, bool _isShowContrastCount = false, int _needCount = 0)
    {
        if (_itemModel == null)
        {
            return;
        }
        if (item != null)
        {
            item.SetData(_itemModel, CommonTools.HKUIItemType.None, HKUIDefine.WindowType.None);
            if (_isShowContrastCount)
            {
                item.SetLabelContrastNeedNum(_needCount);
            }
        }
        if (nameLabel != null)
        {
            nameLabel.text = _itemModel.name_i18n;
        }
        if (desLabel != null)
        {
            desLabel.text = _itemModel.des_i18n;
        }
    }
}
