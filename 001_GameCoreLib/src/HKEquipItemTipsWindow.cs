using GameCoreLib;
using UnityEngine;

/// <summary>
/// The tips of one piece of equipment (an owned one, or one built from a model id for a reward);
/// SetCompareData shows the piece worn in the same slot beside it.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.EquipItemTipsWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKEquipItemTipsWindow : HKItemTipWindow
{
    public UIButton CloseBtn;
    public HKUIItemInfoPanel itemInfoPanel;
    public HKUIItemInfoPanel compareInfoPanel;

    public HKItemDataL itemDataL;

    void Awake()
    {
        EventDelegate.Add(CloseBtn.onClick, () =>
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.EquipItemTipsWindow);
        });
    }

    /// <summary>
    /// Shows the piece; without showBtn (a piece that isn't the hero's) no action buttons show.
    /// The comparison is hidden until SetCompareData.
    /// </summary>
    public override void setItemData(HKItemDataL _data, bool showBtn = true)
    {
        if (_data == null)
        {
            return;
        }
        base.setItemData(_data, showBtn);
        itemDataL = _data;
        itemInfoPanel.SetData(_data.itemModel);
        if (!showBtn)
        {
            HideAllFunctionBtns();
        }
        compareInfoPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the worn piece beside the one in the tips; with none worn the comparison stays hidden.
    /// </summary>
    public void SetCompareData(HKItemDataL _wearItem)
    {
        bool hasWear = null != _wearItem && null != _wearItem.itemModel;
        compareInfoPanel.gameObject.SetActive(hasWear);
        if (hasWear)
        {
            compareInfoPanel.SetData(_wearItem.itemModel);
        }
    }
}
