/*
 * A permanent-layer window with one toggle that hides other players' titles. SetData positions the
 * window, syncs the toggle with the inverted GameSetting_PlayerTitle flag, applies that
 * visibility, and binds the change handler. ToggleChange writes the inverted toggle value back to
 * the setting, refreshes title visibility and reapplies the quality settings.
 */
using UnityEngine;
using XLua;

[GameCoreLib.HKUITypeDefine (WindowType = HKUIDefine.WindowType.HidePlayerTitleWindow, LayerType = GameCoreLib.WindowLayerType.Permanent)]

public class HKUIHidePlayerTitleWindow : HKUIWindowBase
{

    public GameObject go;

    public UIToggle toggleHideTitle;

    private void Awake ()
    {
    }


    public override void OnOpen ()
    {
        base.OnOpen ();
    }

    public override void OnClose ()
    {
        base.OnClose ();
    }

    public void SetData (Vector3 _v)
    {
        go.transform.localPosition= _v;
        // A checked toggle means titles are hidden, so the toggle holds the negation of the
        // setting.
        toggleHideTitle.value = !HKCommondSetting.GameSetting_PlayerTitle;
        ChangeTile ();
        // The handlers are cleared before adding, so repeated SetData calls leave exactly one
        // ToggleChange bound.
        toggleHideTitle.onChange.Clear ();
        EventDelegate.Add (toggleHideTitle.onChange, ToggleChange);
    }

    /// <summary>
    /// toggle change 事件
    /// </summary>
    public void ToggleChange ()
    {
        var flag = toggleHideTitle.value;
        HKCommondSetting.GameSetting_PlayerTitle = !flag;
        ChangeTile ();
        // After the setting changes, SetAdvancedSetting is called on the quality setting
        // singleton.
        HKSingletonMonoBehaviour<HKGameQualitySetting>.GetInstance ().SetAdvancedSetting ();
    }

    /// <summary>
    /// 修改title显示隐藏
    /// </summary>
    private void ChangeTile ()
    {
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance ().ShowOrHideOtherPlayerTitle ();
    }
}
