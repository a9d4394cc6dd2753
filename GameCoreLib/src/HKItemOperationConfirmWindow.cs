using UnityEngine;

/// <summary>
/// The pop-up that asks before an operation on an item (the dialog tools open it): it shows the
/// item's name in its quality colour and keeps the item for the operation.
/// </summary>
public class HKItemOperationConfirmWindow : MonoBehaviour
{
    public UILabel itemNameLabel;

    public HKItemDataL itemData;

    public void SetData(HKItemDataL _data)
    {
        itemData = _data;
        if (null != itemNameLabel && null != _data && null != _data.itemModel)
        {
            itemNameLabel.text = CommonTools.GetItemColorName(_data.itemModelId);
        }
    }
}
