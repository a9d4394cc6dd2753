using GameCoreLib;
using UnityEngine;

/// <summary>
/// 功能开启提示窗体: tells the player a module has just opened, with its icon and name.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ModuleOpenWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKModuleOpenWindow : HKUIWindowBase
{
    public UISprite moduleIcon;
    public UILabel moduleName;

    public HKModuleDefine.moduleType moduleType;

    /// <summary>
    /// Shows the module's icon and name from the module-open table; a module without a row keeps
    /// the window's previous look.
    /// </summary>
    public void ShowTipData(HKModuleDefine.moduleType _moduleType)
    {
        moduleType = _moduleType;
        table_model_open moduleData = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(_moduleType);
        if (moduleData == null)
        {
            return;
        }
        if (moduleIcon != null)
        {
            moduleIcon.spriteName = moduleData.model_icon;
        }
        if (moduleName != null)
        {
            moduleName.text = moduleData.model_name_i18n;
        }
    }
}
