/*
 * Modal tip window that shows a stage message in one label, replacing a few known Chinese goal
 * texts with fixed English phrases before display.
 */
using System;
using UnityEngine;

[GameCoreLib.HKUITypeDefine(LayerType = GameCoreLib.WindowLayerType.ModalWindow, WindowType = HKUIDefine.WindowType.QuanQiaTipsWin)]
public class GuanQiaTipsWin : HKUIWindowBase
{
    public UILabel l_TextContent;

    public override void OnOpen()
    {
        base.OnOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void SetTextAndShow(string _content)
    {
        // The first text must match exactly, while the next two match anywhere in the string and
        // replace it whole; other text is shown unchanged.
        if (_content == "守护圣物")
        {
            _content = "Protect Relic";
        }
        else if (_content.Contains("水晶之光"))
        {
            _content = "Protect Light of Crystal";
        }
        else if (_content.Contains("寻找宝箱"))
        {
            _content = "Find the Treasure";
        }
        this.l_TextContent.text = _content;
    }
}
