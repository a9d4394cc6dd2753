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
    /// Buttons of an earlier piece are hidden first.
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
        HideAllFunctionBtns();
        if (showBtn)
        {
            ShowTakeOffBtn(_data);
        }
        compareInfoPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// A worn piece shown from the equip window can be taken off there (HKEquipWindow.tuo, which
    /// asks first).
    /// </summary>
    private void ShowTakeOffBtn(HKItemDataL _data)
    {
        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        if (!ui.IsOpen(HKUIDefine.WindowType.EquipWindow) || !HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetItemsInBody().Contains(_data))
        {
            return;
        }
        HKEquipWindow equipWindow = ui.GetWindow<HKEquipWindow>(HKUIDefine.WindowType.EquipWindow, false);
        AddButton("Take off", () =>
        {
            ui.CloseWindow(HKUIDefine.WindowType.EquipItemTipsWindow);
            equipWindow.tuo(_data);
        });
        RefreshButtonsGrid();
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
