using UnityEngine;

/// <summary>
/// 物品操作弹窗: the pop-up under the dialog root that HKDialogTools shows for one bag item.
/// It shows the item; its close button hides it again (HKDialogTools keeps and reuses it).
/// </summary>
public class HKItemOperationConfirmWindow : MonoBehaviour
{
    public UISprite iconSprite;
    public UISprite gradeSprite;
    public UILabel nameLabel;
    public UILabel numLabel;
    public UIButton closeBtn;

    private HKItemDataL currData;

    void Awake()
    {
        if (null != closeBtn)
        {
            EventDelegate.Add(closeBtn.onClick, OnCloseClick);
        }
    }

    public void SetData(HKItemDataL _data)
    {
        currData = _data;
        table_item_model itemModel = _data.itemModel;
        if (null != itemModel)
        {
            HKIconManager.SetImage(iconSprite, HKAtlasDefine.ITEM_ICON_N, itemModel.icon);
            HKIconManager.SetImage(gradeSprite, HKAtlasDefine.ITEM_ICON_N, HKItemDefine.GetQualityImage(itemModel.grade));
            nameLabel.text = itemModel.name_i18n;
            nameLabel.color = HKItemDefine.GetQualityColorRGB(itemModel.grade);
        }
        numLabel.text = _data.num.ToString();
    }

    void OnCloseClick()
    {
        currData = null;
        gameObject.SetActive(false);
    }
}
