using UnityEngine;
using GameCoreLib;

/// <summary>
/// 套装打造: the window where a suit piece is crafted. Its tabs come from the base window;
/// SelectEquip puts the piece the player was sent to craft into the craft slot.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MakeSuitWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKMakeSuitWindow : HKUIWindowBase
{
    /// <summary>
    /// The crafting part of the window.
    /// </summary>
    public HKEquipSuitMergeUI mergeUI;

    /// <summary>
    /// The piece selected to craft; null when none was chosen.
    /// </summary>
    public table_item_model selectedEquip;

    /// <summary>
    /// Selects a suit piece to craft and shows it in the craft slot.
    /// </summary>
    public void SelectEquip(table_item_model _equip)
    {
        selectedEquip = _equip;
        if (mergeUI != null && mergeUI.mainItem != null)
        {
            if (_equip != null)
            {
                mergeUI.mainItem.SetData(_equip);
            }
            else
            {
                mergeUI.mainItem.ClearData();
            }
        }
    }

    public override void OnClose()
    {
        selectedEquip = null;
        base.OnClose();
    }
}
