using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// The ranking side panel of the team tower scene; its team part (team) is refreshed when the
/// team changes.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TeamTowerSceneRankingWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUITeamTowerRankingWindow : HKUIWindowBase
{
    public HKUITeamSceneTeam team;

    public override void OnOpen()
    {
        base.OnOpen();
        if (team != null) team.SetData();
    }
}
