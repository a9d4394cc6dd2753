/*
 * Modal window that ends a run of the mode: Start greys the close hint and wires the quit button
 * to OnReturn, and opening it refreshes nothing because OnUpdateInfo is empty.
 */
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 迷失之城 失败窗口
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.QueRomitFinishWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIQueRomitFinishWindow : HKUIWindowBase
{
    public UISprite BuffIcon;
    public UILabel Des;
    public UILabel CloseDes;
    public UIButton b_QuiteScene;

    void Start()
    {
        CloseDes.text = HKI18NDefine.Translate_90.ToGreyolor();
        EventDelegate.Add(b_QuiteScene.onClick, OnReturn);
    }

    public override void OnOpen()
    {
        base.OnOpen();
        OnUpdateInfo();
    }

    public override void OnUpdateInfo()
    {
        
    }

    /// <summary>
    /// Closes this window first, then asks QueRomitManager to quit the scene.
    /// </summary>
    public void OnReturn()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.QueRomitFinishWindow);
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().QuitScene();
    }
}
