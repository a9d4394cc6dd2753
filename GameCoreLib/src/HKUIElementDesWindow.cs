using System;
using UnityEngine;
using GameCoreLib;

/// <summary>
/// 元素说明: a small popup naming a mercenary's element. Play shows it at a screen-space point
/// (the element button) and remembers what to do when it closes.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.ElementDesWindow, LayerType = WindowLayerType.Tips)]
public class HKUIElementDesWindow : HKUIWindowBase
{
    public UILabel titleLabel;

    public UILabel elementLabel;

    /// <summary>
    /// The part of the window placed beside the button that opened it.
    /// </summary>
    public Transform content;

    private Action closeCallback;

    /// <summary>
    /// Shows the title and the element of the mercenary model _mercenModelId.
    /// </summary>
    public void SetData(int _mercenModelId, string _title)
    {
        if (titleLabel != null)
        {
            titleLabel.text = _title;
        }
        if (elementLabel != null)
        {
            table_mercen_model model = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(_mercenModelId);
            elementLabel.text = CommonTools.GetMercenElement(model);
        }
    }

    /// <summary>
    /// Places the content at _worldPos and keeps _onClose, which runs once when the window closes.
    /// </summary>
    public void Play(Vector3 _worldPos, Action _onClose)
    {
        closeCallback = _onClose;
        if (content != null)
        {
            content.position = _worldPos;
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        Action callback = closeCallback;
        closeCallback = null;
        if (callback != null)
        {
            callback();
        }
    }
}
