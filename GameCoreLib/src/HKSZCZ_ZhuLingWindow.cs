using UnityEngine;
using GameCoreLib;

/// <summary>
/// 数值成长注灵: the 注灵 progress of one growth system at its current step.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SZCZ_ZhuLingWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKSZCZ_ZhuLingWindow : HKUIWindowBase
{
    public UILabel titleLabel;

    public UILabel progressLabel;

    public UISlider progressBar;

    [HideInInspector]
    public HKCustomDefine.数值成长系统 SZCZ_Type;

    /// <summary>
    /// Shows the system's progress; nothing is drawn when the server sent no data for it or its
    /// step has no row.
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
        if (progressLabel != null)
        {
            progressLabel.text = string.Format("{0}/{1}", voData.zhuling_count, model.soul_ling_count);
        }
        if (progressBar != null)
        {
            progressBar.value = model.soul_ling_count > 0 ? (float)voData.zhuling_count / model.soul_ling_count : 1f;
        }
    }
}
