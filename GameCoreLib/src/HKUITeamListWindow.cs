using System.Collections.Generic;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// The team list of one team target: the teams the server listed for it (HKUITeamListItem rows)
/// and the target picker (teamTargetTip) that the target-info replies fill.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.TeamListWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUITeamListWindow : HKUIWindowBase
{
    public HKUITeamTargetTip teamTargetTip;
    public AdvenceListContent m_wrapList;
    public UILabel targetNameLabel;
    public GameObject emptyObj;
    public UIButton btnTarget;
    public UIButton btnCreate;

    private HKUITeamTargetModel currTarget;

    public HKUITeamTargetModel CurrTarget
    {
        get { return currTarget; }
    }

    public void Awake()
    {
        // A row's join button hands the row on through the list's click.
        m_wrapList.onItemClick += OnJoinClick;
        EventDelegate.Add(btnTarget.onClick, OnBtnClick);
        EventDelegate.Add(btnCreate.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        UIButton _button = UIButton.current;
        if (_button == btnTarget)
        {
            // The target picker opens on the listed target's kind; its replies (102810) fill it.
            teamTargetTip.OnOpen(currTarget != null ? currTarget.teamType : HKTeamDefine.TeamType.Rift);
        }
        else if (_button == btnCreate && currTarget != null)
        {
            HKRequestTeamManager.RequestTeamCreate(currTarget);
        }
    }

    void OnJoinClick(BaseListItem _item)
    {
        HKUITeamListItemModel _model = ((HKUITeamListItem)_item).GetCurrData();
        HKRequestTeamManager.RequestTeamJoin(_model.teamType, _model.teamId);
    }

    /// <summary>Shows the teams of a target (the server's list reply).</summary>
    public void SetData(HKUITeamTargetModel _targetModel, List<HKUITeamListItemModel> _list)
    {
        currTarget = _targetModel;
        if (targetNameLabel != null) targetNameLabel.text = _targetModel != null ? _targetModel.teamTypeName : string.Empty;
        bool empty = _list == null || _list.Count == 0;
        if (emptyObj != null) emptyObj.SetActive(empty);
        if (m_wrapList != null)
        {
            var data = new List<object>();
            if (_list != null)
            {
                foreach (var model in _list) data.Add(model);
            }
            m_wrapList.setData(data);
        }
    }
}
