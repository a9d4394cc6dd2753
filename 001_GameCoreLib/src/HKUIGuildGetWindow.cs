using GameCoreLib;
using UnityEngine;

/// <summary>
/// The window of a hero without a guild: the guild list to search and apply in
/// (HKUIGuildApplicationWindow) or the panel to create a guild.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildGetWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIGuildGetWindow : HKUIWindowBase
{
    public HKUIGuildApplicationWindow applicationWin;
    public GameObject createWin;

    public override void OnOpen()
    {
        base.OnOpen();
        applicationWin.InitData(this);
    }

    /// <summary>
    /// Shows the create panel; with false shows the guild list instead, asking for its first page.
    /// </summary>
    public void ShowCreateWin(bool _isShow = true)
    {
        createWin.SetActive(_isShow);
        applicationWin.gameObject.SetActive(!_isShow);
        if (!_isShow)
        {
            applicationWin.OpenWin();
        }
    }
}
