using UnityEngine;

/// <summary>
/// One material shown as an icon with its quality frame and count; a click hands the item to
/// OnItemClick (the caller opens the item's info).
/// </summary>
public class HKMaterialItem : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKMaterialItem _item);

    public UISprite iconSprite;
    public UISprite gradeSprite;
    public UILabel numLabel;

    public HKItemDataL data;
    public OnItemClickDelegate OnItemClick;

    public void SetData(HKItemDataL _data)
    {
        data = _data;
        table_item_model itemModel = _data.itemModel;
        if (null != itemModel)
        {
            HKIconManager.SetImage(iconSprite, HKAtlasDefine.ITEM_ICON_N, itemModel.icon);
            HKIconManager.SetImage(gradeSprite, HKAtlasDefine.ITEM_ICON_N, HKItemDefine.GetQualityImage(itemModel.grade));
        }
        if (null != numLabel)
        {
            numLabel.text = _data.num.ToString();
        }
    }

    private void OnClick()
    {
        if (null != OnItemClick)
        {
            OnItemClick(this);
        }
    }
}
