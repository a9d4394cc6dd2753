using GameCoreLib;
using UnityEngine;

/// <summary>
/// The window of a hero without a guild: the guild list to search and apply in
/// (HKUIGuildApplicationWindow) or the panel to create a guild (a name and one of the guild icons,
/// GuildCreate; the server answers with the new guild, C102201).
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildGetWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKUIGuildGetWindow : HKUIWindowBase
{
    public HKUIGuildApplicationWindow applicationWin;
    public GameObject createWin;
    public UIInput inputCreateName;
    public UIToggle[] toggleIcon = new UIToggle[0];
    public UIButton btnCreate;

    void Awake()
    {
        EventDelegate.Add(btnCreate.onClick, OnCreateClick);
    }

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

    void OnCreateClick()
    {
        string name = inputCreateName.value.Trim();
        if (name.Length == 0)
        {
            return;
        }
        // The icon is the index of the chosen toggle (0 when none is chosen), as in
        // HKGuildChangeIconTips.
        int icon = 0;
        for (int i = 0; i < toggleIcon.Length; i++)
        {
            if (toggleIcon[i].value)
            {
                icon = i;
                break;
            }
        }
        HKRequestManager.getInstance().GuildCreate(name, icon);
    }
}
