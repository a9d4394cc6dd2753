/*
 * Modal guild war window holding a preview panel and a fighting panel. On open it hides both
 * panels and asks HKRequestGuildFightManager for data. The Set methods then show the panel that
 * the response calls for, and OnClose tells the manager the window has closed.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildFightWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIGuildFightWindow : HKUIWindowBase
{
    public UIButton btnClose;
    public GameObject closeObj;

    public HKUIGuildFightPreview previewUI;
    public HKUIGuildFighting fightingUI;



    //*********************************************************************************
    void Awake()
    {
        // Both close paths ask HKUIManager to close this window type.
        UIEventListener.Get(closeObj).onClick += this.CloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += this.CloseWin;
    }

    public override void OnOpen()
    {
        base.OnOpen();

        // Both panels stay hidden until data arrives, so content from an earlier open isn't shown.
        previewUI.OnClose();
        fightingUI.OnClose();

        HKRequestGuildFightManager.RequestGuildFightWin();
    }

    public override void OnClose()
    {
        base.OnClose();
        HKRequestGuildFightManager.RequestGuildFightWinClose();
    }

    void CloseWin(GameObject go)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildFightWindow);
    }


    //*************************************************************************
    public void SetPreviewUIData(bool _firstContent, string _time, Dictionary<HKGuildDefine.FightType, 
        List<string>> _dic)
    {
        fightingUI.OnClose();
        previewUI.SetData(_firstContent, _time, _dic);
    }


    /// <summary>
    /// Hides only the preview; the fighting panel activates itself in its own setters.
    /// </summary>
    public void SetFightingUI()
    {
        previewUI.OnClose();
    }

    public void SetFightingData(string _time, HKGuildDefine.FightActivityState _type, Dictionary<HKGuildDefine.FightType, HKUIGuildFightingItemModel> _dic)
    {
        SetFightingUI();
        fightingUI.SetFightingData(_time, _type, _dic);
    }

    public void SetFightOverData(string _time, string _vectoryGuildName, Dictionary<HKGuildDefine.FightType, HKUIGuildFightOverItemModel> _dic)
    {
        SetFightingUI();
        fightingUI.SetFightOverData(_time, _vectoryGuildName, _dic);
    }
}
