using GameCoreLib;
using UnityEngine;

/// <summary>
/// 自动战斗按钮, opened in the fight scenes (battlefield, rift, ruins): its button turns the hero's
/// auto fight (HKCommondSetting.IsHeroAutoInstance) on and off; the mark shows while it is on.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.AutoFightWindow, LayerType = WindowLayerType.Permanent)]
public class HKUIAutoFightWindow : HKUIWindowBase
{
    public UIButton autoBtn;
    public GameObject autoOnObj;

    private void Awake()
    {
        EventDelegate.Add(autoBtn.onClick, OnAutoClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        autoOnObj.SetActive(HKCommondSetting.IsHeroAutoInstance);
    }

    private void OnAutoClick()
    {
        HKCommondSetting.IsHeroAutoInstance = !HKCommondSetting.IsHeroAutoInstance;
        autoOnObj.SetActive(HKCommondSetting.IsHeroAutoInstance);
    }
}
