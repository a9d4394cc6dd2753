using GameCoreLib;
using UnityEngine;

/// <summary>
/// The main city's screen layer: the permanent part of the screen in the city, under which city
/// pop-ups (a guild red envelope) are attached. IsOpen tells whether it is showing.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.MainCity, LayerType = WindowLayerType.Permanent)]
public class HKCityMainWindowLayer : HKUIWindowBase
{
    public bool IsOpen { get; private set; }

    /// <summary>
    /// The bottom part of the screen, under which city pop-ups are attached (set on the prefab).
    /// </summary>
    public GameObject m_bottomObject;

    public override void OnOpen()
    {
        base.OnOpen();
        IsOpen = true;
    }

    public override void OnClose()
    {
        base.OnClose();
        IsOpen = false;
    }
}
