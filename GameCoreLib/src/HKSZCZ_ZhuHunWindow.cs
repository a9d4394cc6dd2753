using UnityEngine;
using GameCoreLib;

/// <summary>
/// 数值成长注魂: the 注魂 progress of one growth system at its current step.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.SZCZ_ZhuHunWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKSZCZ_ZhuHunWindow : HKUIWindowBase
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
            progressLabel.text = string.Format("{0}/{1}", voData.zhuhun_count, model.soul_hun_count);
        }
        if (progressBar != null)
        {
            progressBar.value = model.soul_hun_count > 0 ? (float)voData.zhuhun_count / model.soul_hun_count : 1f;
        }
    }
}
