/*
 * Shows the player's team in a rift scene, or team-list and create buttons when there is none. All
 * four buttons share one handler that tells them apart through UIButton.current. Listing and
 * creating teams build a target model for whichever of the three rift kinds the player is in, from
 * the rift data manager's enterId and 0. Open refreshes from the team data manager through
 * SetData.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUITeamSceneTeam : MonoBehaviour
{
    public GameObject haveTeamObj;
    public HKUITeamSceneTeamItem[] playerItems;
    public UIButton btnTeamInfo;
    public UIButton btnTeamExit;
    public GameObject noHaveTeamObj;
    public UIButton btnTeamList1;
    public UIButton btnTeamCreate;

    public void Awake()
    {
        EventDelegate.Add(btnTeamInfo.onClick, OnBtnClick);
        EventDelegate.Add(btnTeamExit.onClick, OnBtnClick);
        EventDelegate.Add(btnTeamList1.onClick, OnBtnClick);
        EventDelegate.Add(btnTeamCreate.onClick, OnBtnClick);
    }

    public void Init()
    {

    }

    public void Open()
    {
        this.gameObject.SetActive(true);
        SetData();
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    private void OnBtnClick()
    {
        UIButton _currBtn = UIButton.current;
        // Outside all three rift kinds, neither the list nor the create button sends a request.
        if (_currBtn == btnTeamList1)
        {
            if (CommonTools.IsInRift())
            {
                HKRequestTeamManager.RequestTeamList(new HKUITeamTargetModelRift(HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().enterId, 0));
            }
            else if (CommonTools.IsInRiftInfernal())
            {
                 HKRequestTeamManager.RequestTeamList(new HKUITeamTargetModelRiftInfernal(HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().enterId, 0));
            }
            else if(CommonTools.IsInRiftNoble())
            {
                 HKRequestTeamManager.RequestTeamList(new HKUITeamTargetModelRiftNoble(HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().enterId, 0));
            }
            
        }
        else if (_currBtn == btnTeamInfo)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUITeamInfoWindow>(HKUIDefine.WindowType.TeamInfoWindow, false);
        }
        else if (_currBtn == btnTeamCreate)
        {
            if (CommonTools.IsInRift())
            {
                HKRequestTeamManager.RequestTeamCreate(new HKUITeamTargetModelRift(HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().enterId, 0));
            }
            else if (CommonTools.IsInRiftInfernal())
            {
                 HKRequestTeamManager.RequestTeamCreate(new HKUITeamTargetModelRiftInfernal(HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().enterId, 0));
            }  else if(CommonTools.IsInRiftNoble())
            {
                 HKRequestTeamManager.RequestTeamCreate(new HKUITeamTargetModelRiftNoble(HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().enterId, 0));
            }
        }
        else if (_currBtn == btnTeamExit)
        {
            HKRequestTeamManager.RequestTeamExit();
        }
    }

    /// <summary>
    /// Exactly one of the two panels is active; member slots are only filled when a team exists.
    /// </summary>
    public void SetData()
    {
        bool _haveTeam = HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().IsHaveTeam();
        haveTeamObj.SetActive(_haveTeam);
        noHaveTeamObj.SetActive(!_haveTeam);
        if (_haveTeam) { SetHaveTeamData(); }
    }

    /// <summary>
    /// Shows one slot per player up to playerItems.Length; players beyond the slot count are not
    /// shown, and unused slots are hidden.
    /// </summary>
    public void SetHaveTeamData()
    {
        List<HKUITeamInfoPlayerModel> _players = HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().GetMyTeamPlayers();
        for (int i = 0; i < playerItems.Length; i++)
        {
            HKUITeamSceneTeamItem _item = playerItems[i];
            _item.gameObject.SetActive(_players.Count > i);
            if (_players.Count > i)
            {
                _item.SetData(_players[i]);
            }
        }
    }

}
