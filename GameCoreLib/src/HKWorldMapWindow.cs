using System.Collections.Generic;
using GameCoreLib;

/// <summary>
/// 世界地图窗体: its tabs in m_menuList (the second is the elite tab).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.WorldMap, LayerType = WindowLayerType.PrimaryWindow)]
public class HKWorldMapWindow : HKUIWindowBase
{
    public List<HKUIMenuItem> m_menuList = new List<HKUIMenuItem>();
}
