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

    // The background mask: a click closes the popup (as the lock tip's does).
    public UISprite mask_bg;

    void Awake()
    {
        UIEventListener.Get(mask_bg.gameObject).onClick += OnMaskClick;
    }

    private void OnMaskClick(GameObject _go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ModuleOpenWindow);
    }

    /// <summary>
    /// The popup's close: the menu plays the module's open effect on its button and takes it off
    /// the wait list (HKMenuWindow.ShowModuleOpenEffect).
    /// </summary>
    public override void OnClose()
    {
        base.OnClose();
        CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Show_Module_Open_Effect_Event, (int)moduleType);
    }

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
