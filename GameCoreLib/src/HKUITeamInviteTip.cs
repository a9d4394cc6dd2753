/*
 * Permanent-layer popup for team invites: its button opens the TeamNoticeTip window, and closing
 * it clears the team data manager's pending invites.
 */
using UnityEngine;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TeamInviteTip, LayerType = WindowLayerType.Permanent)]
public class HKUITeamInviteTip : HKUIWindowBase
{
    public UIButton btn;

    private void Awake()
    {
        EventDelegate.Add(btn.onClick, OnBtnClick);
    }

    private void OnBtnClick()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TeamNoticeTip,false);
    }

    public override void OnClose()
    {
        base.OnClose();
        HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().ClearTeamInvites();
    }
}
