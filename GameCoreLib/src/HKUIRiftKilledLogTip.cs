/*
 * Shows a player's kill log in a scrolling list. Opening hides both the list and the empty label.
 * Request then remembers the id and asks the server. The reply arrives through SetData, which
 * ignores any id other than the last one requested, sorts the rows and fills the list.
 */
using System.Collections.Generic;
using System.Linq;
using ElnoDex;
using UnityEngine;

public class HKUIRiftKilledLogTip : HKUIRiftTipBase
{
    public AdvenceListContent m_wrap;
    public UILabel labelNoGetMsg; // 没有数据

    int currId;

    public override void OnOpen(HKRiftDefine.RiftType _type, HKRiftDefine.RiftWinTipType _tipType)
    {
        base.OnOpen(_type, _tipType);
        ClearData();
    }

    /// <summary>
    /// 请求
    /// </summary>
    /// <param name="_id"></param>
    public void Request(int _id)
    {
        currId = _id;
        HKRequestRiftManager.RequestKilledMsg(currId);
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    /// <summary>
    /// 返回击杀日志
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_list"></param>
    public void SetData(int _id, List<HKUIRiftKilledLogTipItemModel> _list)
    {
        // Drops replies to an earlier request: Request(7) then Request(9) makes a late SetData(7,
        // ...) do nothing.
        if (currId != _id)
        {
            return;
        }

        m_wrap.gameObject.SetActive(true);

        if (_list == null)
        {
            _list = new List<HKUIRiftKilledLogTipItemModel>();
        }

        if (_list != null && _list.Count > 1)
        {
            // Sorts by time in descending order, so the largest time value is at the top.
            _list = _list.OrderByDescending(l => l.time).ToList();
        }

        m_wrap.setData(_list.ConvertAll(l => (object) l));
        
        // A null or empty reply shows the no-data label over an empty list.
        CommonTools.SetActive(labelNoGetMsg,_list.Count==0);

    }

    private void ClearData()
    {
        m_wrap.gameObject.SetActive(false);
        CommonTools.SetActive(labelNoGetMsg, false);

    }
}
