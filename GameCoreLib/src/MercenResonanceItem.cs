/*
 * One resonance cost item: shows its icon, quality frame and owned count, in red when none are
 * owned. Clicks go to SendItemId through the HKClickEvent that SetNum installs. With items in
 * stock it raises OnItemClick to the owner. With none it refreshes, clears the handler and
 * broadcasts event 1153 with the item id, 1 and MercenWindow.
 */
using UnityEngine;

public class MercenResonanceItem : MonoBehaviour
{
    public delegate void OnItemClickDelegate(int _item_id, MercenResonanceItem _item);

    public UISprite spriteIcon;

    public UILabel labelNum;

    public UIButton btnCulture;

    public UISprite qualitySp1;

    public OnItemClickDelegate OnItemClick;

    public int item_id;

    public table_item_model currData;

    private void Start()
    {
        EventDelegate.Add(btnCulture.onClick, OnBtnClick);
    }

    private void OnBtnClick()
    {
        UIButton current = UIButton.current;
        if (current == btnCulture)
        {
            SendItemId();
        }
    }

    private void ShowItemClick(GameObject go)
    {
        if (go == spriteIcon.gameObject)
        {
            CommonTools.ShowItemTips(item_id);
        }
    }

    /// <summary>
    /// SetNum reinstalls the click handler, so at max level the handler is cleared after it. That
    /// order leaves the button inert.
    /// </summary>
    public void SetData(int _item_id, bool isMaxLevel)
    {
        item_id = _item_id;
        spriteIcon.GetComponent<HKUIShowItemFromButton>().ItemId = item_id;
        SetNum();
        currData = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(_item_id);
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.ITEM_ICON_N, currData.icon, false);
        HKIconManager.SetImage(qualitySp1, HKAtlasDefine.COMMON_ICON_N, HKItemDefine.GetQualityImage(currData.grade), false);
        if (isMaxLevel)
        {
            btnCulture.GetComponent<HKUIButton>().HKClickEvent = null;
        }
    }

    public void SendItemId()
    {
        int countByItemModelId = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(item_id);
        if (countByItemModelId <= 0)
        {
            SetNum();
            // The handler stays cleared until the next SetNum installs a fresh one.
            btnCulture.GetComponent<HKUIButton>().HKClickEvent = null;
            object[] extension = new object[3] { item_id, 1, HKUIDefine.WindowType.MercenWindow };
            HKEventSystem.getInstance().broadcastEvent(1153, extension);
        }
        else
        {
            OnItemClick(item_id, this);
        }
    }

    public void SetNum()
    {
        // Each call replaces the handler with a new one, restoring clicks after SendItemId or max
        // level cleared it.
        btnCulture.GetComponent<HKUIButton>().HKClickEvent = new EventDelegate(SendItemId);
        SetExpendNum();
    }

    public void SetExpendNum()
    {
        int countByItemModelId = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetCountByItemModelId(item_id);
        labelNum.text = string.Format("{0}{1}", (countByItemModelId <= 0) ? "[ff0000]" : "[c7e8ef]", countByItemModelId);
    }
}
