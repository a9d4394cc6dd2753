/*
 * Detail view for one wing. RefershDataByWingData stores the wing and fills the name, base
 * property and extra property labels from HKWingDataManager for the wing's id and current level.
 * RefershData repeats this for the stored wing.
 */
using UnityEngine;

/// <summary>
/// 翅膀属性详情: the base and extra properties of one wing at its level.
/// </summary>
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.WingPropertyDetailView, LayerType = GameCoreLib.WindowLayerType.ModalWindow)]
public class HKUIWingPropertyDetailView : HKUIWingViewBase
{
    public UILabel wingNameLabel;

    public UILabel baseProLabel;

    public UILabel extraProLabel;

    [HideInInspector]
    public HKWingItemData wingData;

    public override void RefershData()
    {
        base.RefershData();
        RefershDataByWingData(wingData);
    }

    /// <summary>
    /// Shows the wing's properties; nothing changes when _wingData is null.
    /// </summary>
    public void RefershDataByWingData(HKWingItemData _wingData)
    {
        // The wing is stored even when it is null, so a later RefershData also does nothing.
        wingData = _wingData;
        if (null == _wingData)
        {
            return;
        }
        HKWingDataManager manager = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance();
        if (null != wingNameLabel)
        {
            table_wing row = manager.GetWingTableById(_wingData.Id);
            // An id missing from the wing table shows an empty name.
            wingNameLabel.text = null != row ? row.name_i18n : string.Empty;
        }
        if (null != baseProLabel)
        {
            baseProLabel.text = manager.GetWingBaseProByLevelAndId(_wingData.Id, _wingData.Level);
        }
        if (null != extraProLabel)
        {
            extraProLabel.text = manager.GetWingExtraProByLevelAndId(_wingData.Id, _wingData.Level);
        }
    }
}
