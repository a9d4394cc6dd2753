/*
 * Modal window for team matching. It opens in the searching state; SetMatchTeamInfo switches it to
 * the result view, fills the right side with the matched players and the left side with the
 * player's own team, then closes the window after five seconds. The cancel button sends a
 * cancel-match request.
 */
using GameCore;
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TeamMatchWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUITeamMatchWindow : HKUIWindowBase
{
    public GameObject MatchingGo;
    public GameObject TeamInfoGO;

    public List<HKTeamMatchPlayerItem> teamList_right;
    public List<HKTeamMatchPlayerItem> teamList_left;
    public UIButton cancelBtn;

    void Awake()
    {
        EventDelegate.Add(cancelBtn.onClick, () => { HKRequestTeamManager.ReqCancelMatchTeam(); });
    }

    public override void OnOpen()
    {
        base.OnOpen();
        MatchingGo.SetActive(true);
        TeamInfoGO.SetActive(false);
    }

    /// <summary>
    /// A null list is treated as empty, which hides every right-side slot. Players beyond the
    /// number of slots are not shown.
    /// </summary>
    public  void SetMatchTeamInfo(List<HKUITeamInfoPlayerModel> _playersList)
    {
        MatchingGo.SetActive(false);
        TeamInfoGO.SetActive(true);

        if (_playersList == null)
        {
            _playersList = new List<HKUITeamInfoPlayerModel>();
        }
        for (int i = 0; i < teamList_right.Count; i++)
        {
            if (i < _playersList.Count)
            {
                teamList_right[i].SetItemData(_playersList[i]);
                teamList_right[i].gameObject.SetActive(true);
            }
            else
            {
                teamList_right[i].gameObject.SetActive(false);
            }
        }

        // The player's own team is read from the team data manager, not passed in.
        List<HKUITeamInfoPlayerModel> selfPlayerModels = HKTeamDataManager._instance.GetMyTeamPlayers();
        for (int i = 0; i < teamList_left.Count; i++)
        {
            if (i < selfPlayerModels.Count)
            {
                teamList_left[i].SetItemData(selfPlayerModels[i]);
                teamList_left[i].gameObject.SetActive(true);
            }
            else
            {
                teamList_left[i].gameObject.SetActive(false);
            }
        }

        //延迟自动关闭
        HKToolsUtil._instance.DelayExecute(5f, () =>
        {
            // Runs five seconds after the result view is shown and closes the window by its type.
            HKUIManager._instance.CloseWindow(HKUIDefine.WindowType.TeamMatchWindow);
        });
    }

}
