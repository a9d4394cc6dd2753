/*
 * Shows one entry of the left-hand RongLu list: the item's icon, quality frame, name and count.
 * The table_ronglu_model overload keeps its entry in nowData. The HKWealRewardItemData overload
 * keeps its entry as a RewardItem in itemID. SetInit blanks the row, and the first overload shows
 * it again. Both overloads look an icon up in the item atlas first and fall back to the mercenary
 * atlas when that SetImage call returns false.
 */
using UnityEngine;

public class HKRongLuLeftItem : MonoBehaviour
{
    public UISprite spriteIcon;
    public UISprite m_leftQuality;
    public UILabel labelNum;
    public UILabel labelName;

    public GameObject selectedGo;

    public table_ronglu_model nowData;

    public RewardItem itemID;

    string NullBg = "DC_UI_Com_Package_Frame";

    public void SetInit()
    {
        nowData = null;
        selectedGo.SetActive(false);
        SetIconShow(false);
    }

    void SetIconShow(bool isshow)
    {
        spriteIcon.gameObject.SetActive(isshow);
        labelName.gameObject.SetActive(isshow);
        labelNum.gameObject.SetActive(isshow);
        // The quality frame is reset to the empty frame even when showing. Each SetData then
        // replaces it with the grade frame when m_leftQuality is assigned.
        HKIconManager.SetImage(m_leftQuality, HKAtlasDefine.COMMON_ICON_N, NullBg);
    }

    public void SetData(table_ronglu_model data)
    {
        // A null entry leaves the row, and nowData, exactly as they were.
        if (data == null)
        {
            return;
        }
        SetIconShow(true);

        nowData = data;

        var itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(data.item_model_id);

        // With HasNum at zero or below, the count label keeps whatever text it had before, even
        // though SetIconShow(true) has made it visible.
        if (data.HasNum > 0)
        {
            labelNum.text = data.HasNum .ToString();
        }

        labelName.text = itemData.icon_name_i18n;

        if (!HKIconManager.SetImage(spriteIcon, HKAtlasDefine.ITEM_ICON_N, itemData.icon))
        {
            HKIconManager.SetImage(spriteIcon, HKAtlasDefine.MERCEN_ICON_N, itemData.icon);
        }

        if (m_leftQuality != null)
        {
            HKIconManager.SetImage(m_leftQuality, HKAtlasDefine.COMMON_ICON_N, HKItemDefine.GetQualityImage(itemData.grade));
        }
    }

    /// <summary>
    /// This overload neither sets nowData nor calls SetIconShow, so the visibility of the icon,
    /// name and count is whatever earlier calls left.
    /// </summary>
    public void SetData(HKWealRewardItemData data)
    {
        var itemData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(data.Id);
        itemID = new RewardItem(itemData.id, data.Count);

        labelName.text = itemData.icon_name_i18n;
        labelNum.text = data.Count.ToString();

        if (!HKIconManager.SetImage(spriteIcon, HKAtlasDefine.ITEM_ICON_N, itemData.icon))
        {
            HKIconManager.SetImage(spriteIcon, HKAtlasDefine.MERCEN_ICON_N, itemData.icon);
        }

        if (m_leftQuality != null)
        {
            HKIconManager.SetImage(m_leftQuality, HKAtlasDefine.COMMON_ICON_N, HKItemDefine.GetQualityImage(itemData.grade));
        }

    }

    public void SetSelected(bool isSelected)
    {
        if (isSelected)
        {
            selectedGo.SetActive(true);
        }
        else
        {
            selectedGo.SetActive(false);
        }
    }
}
