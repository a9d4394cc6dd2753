/*
 * Modal window showing a win or loss layout together with a player result list. SetData first
 * switches the layout, then hands the rows only to the list that matches the outcome, leaving the
 * other list unchanged. The close button broadcasts event 1123 with GuildFightWindow as its
 * argument and then closes this window. OnOpen and OnClose only defer to the base class.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using XLua;

[Hotfix]
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildFightSceneResultWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIGuildFightSceneResultWindow : HKUIWindowBase
{
    public GameObject winObj;
    public GameObject failObj;
    public AdvenceListContent m_WinWrap;
    public AdvenceListContent m_FailWrap;
    public UIButton btnClose;

    public GameObject tableTitleObj;
    public GameObject winListObj;
    public GameObject failListObj;

    void Awake() {

        EventDelegate.Add(btnClose.onClick, OnBtnClick);
    }

    public override void OnOpen() {

        base.OnOpen();
    }

    public override void OnClose() {

        base.OnClose();
    }

    void OnBtnClick() {

        UIButton mButton = UIButton.current;
        if (mButton == btnClose) {

            // The broadcast is sent before this window is closed.
            HKEventSystem.getInstance().broadcastEvent(1123, HKUIDefine.WindowType.GuildFightWindow);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GuildFightSceneResultWindow, true);
        }
    }

    public void SetData(bool _victory, List<HKUIGuildFightSceneResultItemModel> _list) {

        SetVictory(_victory);

        if (_victory) {
            // ConvertAll produces a List<object> holding the same rows, in the same order, for the
            // list content.
            m_WinWrap.setData(_list.ConvertAll(l => (object)l));
        } else {
            m_FailWrap.setData(_list.ConvertAll(l => (object)l));
        }
    }

    void SetVictory(bool _victory) {

        winObj.SetActive(_victory);
        failObj.SetActive(!_victory);
        // The table title sits at y 70 for a win and y 145 for a loss, with x and z at 0.
        tableTitleObj.transform.localPosition = new Vector3(0, _victory ? 70 : 145, 0);
        winListObj.gameObject.SetActive(_victory);
        failListObj.gameObject.SetActive(!_victory);
    }
}
