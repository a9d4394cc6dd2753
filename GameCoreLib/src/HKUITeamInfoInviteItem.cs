/*
 * One row of the invite list: the list hands it a data object, which is kept only if it is a
 * HKUITeamInfoInviteModel, and every new data starts the row unselected.
 */
using UnityEngine;

/// <summary>
/// 队伍界面左侧邀请列表的一行
/// </summary>
public class HKUITeamInfoInviteItem : BaseListItem
{
    /// <summary>
    /// 选中时显示
    /// </summary>
    public GameObject selectObj;

    private HKUITeamInfoInviteModel currData;

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);
        currData = obj as HKUITeamInfoInviteModel;
        ChangeSelect(false);
    }

    public HKUITeamInfoInviteModel GetCurrData()
    {
        return currData;
    }

    public void ChangeSelect(bool _selected)
    {
        selectObj.SetActive(_selected);
    }
}
