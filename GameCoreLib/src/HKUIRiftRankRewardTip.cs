/*
 * Lists the rank rewards for a config id. The rows are read directly from the liexi boss rank
 * reward table instead of a server reply. The no-data label shows when the table has no rows for
 * that id.
 */
using System.Collections.Generic;
using System.Linq;
using ElnoDex;
using UnityEngine;

public class HKUIRiftRankRewardTip : HKUIRiftTipBase
{
    public AdvenceListContent m_wrap;
    public UILabel labelNoGetMsg; // 没有数据

    public override void OnOpen(HKRiftDefine.RiftType _type, HKRiftDefine.RiftWinTipType _tipType)
    {
        base.OnOpen(_type, _tipType);
        ClearData();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    public void SetData(int _id)
    {
        m_wrap.gameObject.SetActive(true);
        var _tmpData = DataBaseManager<HKLiexiBossRankRewardDataManager, table_liexi_boss_rank_reward>.GetInstance()
            .GetDatasByConfigId(_id);
        if (_tmpData == null)
        {
            _tmpData = new List<table_liexi_boss_rank_reward>();
        }

        if (_tmpData != null && _tmpData.Count > 1)
        {
            // OrderBy is stable, so the second sort moves rows with rank < 1 to the end and keeps
            // the rank order of the rest: ranks 0, 3, 1 become 1, 3, 0.
            _tmpData = _tmpData.OrderBy(l => l.rank).OrderBy(l => l.rank < 1).ToList();
        }

        m_wrap.setData(_tmpData.ConvertAll(l => (object) l));

        CommonTools.SetActive(labelNoGetMsg, _tmpData.Count == 0);
    }

    private void ClearData()
    {
        m_wrap.gameObject.SetActive(false);
        CommonTools.SetActive(labelNoGetMsg, false);
    }
}
