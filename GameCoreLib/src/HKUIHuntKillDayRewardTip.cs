/*
 * Shows the daily reward list: SetData toggles the empty-state label and sorts the goals before
 * handing them to the list.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;
using System.Linq;
/*** 开拓者活动-奖励条目ui界面
*/
[Hotfix]
public class HKUIHuntKillDayRewardTip : HKUIHuntKillTipBase
{
    public AdvenceListContent m_wrap;
    public UILabel labelNoMess;
    public override void Awake()
    {
        base.Awake();
    }

    public override void OnOpen()
    {
        base.OnOpen();

        Debug.LogError("请求奖励");
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    public void SetData(List<HKUIHuntKillDayRewardModel> _list)
    {
        labelNoMess.gameObject.SetActive(_list.Count == 0);
        if (_list.Count > 0)
        {
            
            // LINQ OrderBy is stable, so the last key decides first: claimable goals come first,
            // then unclaimed before claimed, then by ascending id.
            _list = _list.OrderBy(l => l.id).OrderBy(l=>l.received).OrderByDescending(l=>l.iscanReceive).ToList();
        }

        m_wrap.setData(_list.ConvertAll(l => l as object));
    }
}
