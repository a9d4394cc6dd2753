using UnityEngine;
using GameCoreLib;

/// <summary>
/// 数值成长进阶: the blessing (luck) progress of one growth system toward its next step and the
/// item the blessing costs.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SZCZ_StepUpgradeWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKSZCZ_StepUpgradeWindow : HKUIWindowBase
{
    public UILabel titleLabel;

    public UILabel luckLabel;

    public UISlider luckProgressBar;

    public HKItemFace materialItem;

    [HideInInspector]
    public HKCustomDefine.数值成长系统 SZCZ_Type;

    /// <summary>
    /// Shows the system's blessing progress; nothing is drawn when the server sent no data for it
    /// or its step has no row.
    /// </summary>
    public void SetModule(HKCustomDefine.数值成长系统 _module)
    {
        SZCZ_Type = _module;
        SZCZ_Vo voData = HKSingletonMonoBehaviour<HKSZCZDataManager>.GetInstance().GetDataByType(_module);
        if (voData == null) return;
        table_soul_weapon model = DataBaseManager<HKSoulWeaponManager, table_soul_weapon>.GetInstance().GetData(_module, voData.step);
        if (model == null) return;
        if (titleLabel != null)
        {
            titleLabel.text = HKI18NDefine.GetSZCZ_Name(_module);
        }
        if (luckLabel != null)
        {
            luckLabel.text = string.Format("{0}/{1}", voData.luck_count, model.bless_value_max);
        }
        if (luckProgressBar != null)
        {
            luckProgressBar.value = model.bless_value_max > 0 ? (float)voData.luck_count / model.bless_value_max : 1f;
        }
        if (materialItem != null)
        {
            materialItem.SetData(model.luckMaterial.Key);
        }
    }
}
