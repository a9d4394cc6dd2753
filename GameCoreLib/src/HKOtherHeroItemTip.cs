using UnityEngine;
using GameCoreLib;

/// <summary>
/// The tip of an item that belongs to another player (shown from chat or from his equipment view):
/// the item's info, beside it the piece he wears in the same slot, no action buttons. A full-screen
/// mask or the close button closes it through OnItemTipClose.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.OtheroHeroEquipItemTipWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKOtherHeroItemTip : HKUIWindowBase
{
    public delegate void OnItemTipCloseDelegate();

    public UIButton CloseBtn;
    public GameObject fullScreenMask;
    public HKUIItemInfoPanel itemInfoPanel;
    public HKUIItemInfoPanel compareInfoPanel;

    /// <summary>
    /// Run when the tip is closed; without one, the tip closes its own window.
    /// </summary>
    public OnItemTipCloseDelegate OnItemTipClose;

    /// <summary>
    /// The player the item belongs to (null when unknown, e.g. an item linked in chat), and the item.
    /// </summary>
    public HKOtherHeroInfoData heroInfo;
    public HKItemDataL itemData;

    void Awake()
    {
        if (CloseBtn != null) EventDelegate.Add(CloseBtn.onClick, Close);
        if (fullScreenMask != null) UIEventListener.Get(fullScreenMask).onClick = (go) => Close();
    }

    public void ShowFullScreenMask(bool _show)
    {
        if (fullScreenMask != null)
        {
            fullScreenMask.SetActive(_show);
        }
    }

    public void SetData(HKOtherHeroInfoData _heroInfo, HKItemDataL _itemData)
    {
        heroInfo = _heroInfo;
        itemData = _itemData;
        if (_itemData == null || _itemData.itemModel == null)
        {
            return;
        }
        if (itemInfoPanel != null)
        {
            itemInfoPanel.SetData(_itemData.itemModel);
        }
        HKItemDataL wear = null;
        if (_heroInfo != null && _itemData.itemModel.e_pos != HKItemDefine.装备部位.无)
        {
            wear = _heroInfo.getItemByPostion(_itemData.itemModel.e_pos);
        }
        bool hasWear = wear != null && wear != _itemData && wear.itemModel != null;
        if (compareInfoPanel != null)
        {
            compareInfoPanel.gameObject.SetActive(hasWear);
            if (hasWear)
            {
                compareInfoPanel.SetData(wear.itemModel);
            }
        }
    }

    void Close()
    {
        if (OnItemTipClose != null)
        {
            OnItemTipClose();
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.OtheroHeroEquipItemTipWindow, true);
        }
    }
}
