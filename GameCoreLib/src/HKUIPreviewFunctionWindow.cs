/*
 * Shows a compact card for CurrPreviewData each time the window opens: the module name, logo,
 * unlock level and description. A full-screen button closes the window.
 */
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.PreviewFunctionWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIPreviewFunctionWindow : HKUIWindowBase
{
    public UIButton fullScreenBtn;
    public UILabel moduleNameLabel;
    public UISprite moduleLogo;
    public UILabel openLevelLabel;
    public UILabel moduleDesLabel;
    
    void Start()
    {
        EventDelegate.Add(this.fullScreenBtn.onClick, new EventDelegate.Callback(this.EventClick_closeWindow));
        SetTitle(HKI18NDefine.XJOpenPreivewTitle);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        SetData();
    }

    private void SetData()
    {
        var tmpData = HKSingletonMonoBehaviour<HKPreviewFunctionDataManager>.GetInstance().CurrPreviewData;
        // With no current preview, the labels keep the text from the last open.
        if (tmpData == null)
        {
            return;
        }
        moduleNameLabel.text = tmpData.model_name_i18n;
        HKIconManager.SetImage(moduleLogo, HKAtlasDefine.CITY_ICON_N, tmpData.ready_unlock_icon);
        // The i18n template receives two color codes and the unlock level, in that order.
        openLevelLabel.text = string.Format(HKI18NDefine.XJOpenPreivew2, HKFontColorDefine.H_99ADE5, HKFontColorDefine.H_1ECD9B, tmpData.unlock_level);
        moduleDesLabel.text = tmpData.ready_unlock_des_i18n;
    }
    /// <summary>
    /// 关闭
    /// </summary>
    private void EventClick_closeWindow()
    {
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.PreviewFunctionWindow);
    }
}
