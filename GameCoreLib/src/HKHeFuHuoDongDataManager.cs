/*
 * Builds and queries two lists of merged-server reward entries for one server round. Rows of type
 * 1 (cumulative recharge) go into leiChongList and rows of type 2 (cumulative spending) go into
 * leiXiaoList, each wrapped in a HKHeFuRechargeAddUpVo that loads its table row by id.
 * InitRechargeAddUpData must run first, because it rebuilds both lists, sorts them by the row's
 * value and numbers them from 1. Entry states are set elsewhere; the lookup and step methods only
 * read them to pick the entry to show and to decide whether a red-dot hint is due.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKHeFuHuoDongDataManager : HKSingletonMonoBehaviour<HKHeFuHuoDongDataManager>
{
    public DateTime beginTime;

    public DateTime endTime;

    public List<HKHeFuRechargeAddUpVo> leiChongList = new List<HKHeFuRechargeAddUpVo>();

    public List<HKHeFuRechargeAddUpVo> leiXiaoList = new List<HKHeFuRechargeAddUpVo>();

    public int round = -1; //服务器开启的次数

    public void InitRechargeAddUpData(int _open_round)
    {
        round = _open_round;
        // Both lists are cleared before reloading, so a repeat call for the same or another round
        // does not append duplicate entries.
        ClearData();

        var ranklist = DataBaseManager<HKRechargeAddupHeFuManager, table_recharge_addup_hefu>.GetInstance()
           .GetDataByType(1, _open_round); //累计充值
        for (int i = 0; i < ranklist.Count; i++)
        {
            var info = ranklist[i];
            var dataVo = new HKHeFuRechargeAddUpVo(info.id);

            dataVo.state = HKHeFuRechargeAddUpVo.ProgressState.None; //默认状态
            dataVo.progress = 0;
            leiChongList.Add(dataVo);
        }

        //小于xx,list 排序

        leiChongList = leiChongList.OrderBy(l => l.model.value).ToList();

        for (int i = 0; i < leiChongList.Count; i++)
        {
            leiChongList[i].index = (i + 1);
        }


        var ranklist2 = DataBaseManager<HKRechargeAddupHeFuManager, table_recharge_addup_hefu>.GetInstance()
           .GetDataByType(2,
                _open_round); //累计消费
        for (int i = 0; i < ranklist2.Count; i++)
        {
            var info = ranklist2[i];
            var dataVo = new HKHeFuRechargeAddUpVo(info.id);

            dataVo.state = HKHeFuRechargeAddUpVo.ProgressState.None; //默认状态
            dataVo.progress = 0;
            leiXiaoList.Add(dataVo);
        }

        //小于xx,list 排序
        leiXiaoList = leiXiaoList.OrderBy(l => l.model.value).ToList();

        for (int i = 0; i < leiXiaoList.Count; i++)
        {
            leiXiaoList[i].index = (i + 1); //次序排下
        }
    }

    /// <summary>
    /// Searches the recharge list before the spending list and returns the first entry with a
    /// matching id, or null when neither list holds it.
    /// </summary>
    public HKHeFuRechargeAddUpVo GetRechargeAddupById(int _id)
    {
        foreach (HKHeFuRechargeAddUpVo item in leiChongList)
        {
            if (item.id == _id)
            {
                return item;
            }
        }

        foreach (HKHeFuRechargeAddUpVo item in leiXiaoList)
        {
            if (item.id == _id)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Picks the first entry, in ascending value order, that is not Finished; for example, states
    /// Finished, Completed, None return the second entry. If every entry is Finished the last one
    /// is returned, and null comes back only when the list is empty.
    /// </summary>
    public HKHeFuRechargeAddUpVo GetNextStep_LeiChong()
    {
        if (leiChongList.Count == 0)
            return null;

        for (int i = 0; i < leiChongList.Count; i++)
        {
            var current = leiChongList[i];
            if (current.state == HKHeFuRechargeAddUpVo.ProgressState.Completed
                || current.state == HKHeFuRechargeAddUpVo.ProgressState.None)
            {
                return leiChongList[i];
            }
        }

        return leiChongList[leiChongList.Count - 1]; //最后一个tab
    }

    /// <summary>
    /// Same selection rule as GetNextStep_LeiChong, applied to the spending list.
    /// </summary>
    public HKHeFuRechargeAddUpVo GetNextStep_LeiXiao()
    {
        if (leiXiaoList.Count == 0)
            return null;

        for (int i = 0; i < leiXiaoList.Count; i++)
        {
            if (leiXiaoList[i].state == HKHeFuRechargeAddUpVo.ProgressState.Completed
                || leiXiaoList[i].state == HKHeFuRechargeAddUpVo.ProgressState.None)
            {
                return leiXiaoList[i];
            }
        }

        return leiXiaoList[leiXiaoList.Count - 1];
    }

    /// <summary>
    /// True when any recharge entry is claimable; spending entries are not checked here.
    /// </summary>
    public bool CheckLeiChongTip()
    {
        foreach (var vo in leiChongList)
        {
            if (vo.state == HKHeFuRechargeAddUpVo.ProgressState.Completed)
                return true;
        }

        return false;
    }

    public bool LeiChong_IsOpen
    {
        get { return HKSingletonMonoBehaviour<HKHefuOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.HefuType.Leijixiaofei); }
    }

    /// <summary>
    /// Checks the red-dot sources in this order and stops at the first one that reports a hint.
    /// </summary>
    public bool CheckAllTips()
    {
        if (this.CheckLeiChongTip())
            return true;

        if (HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().ShowRed(HKModuleDefine.moduleType.HeFu_LianChong))
            return true;

        if (HKSingletonMonoBehaviour<HKHefuDataManager>.GetInstance().ShowRedBySuperExchange())
            return true;


        if (HKSingletonMonoBehaviour<HKWealSevenDaysDataManager>.GetInstance().canShowRedDot(WealSevenGiftType.HeFuModel))
            return true;


        return false;
    }


    public void ClearData()
    {
        leiChongList.Clear();
        leiXiaoList.Clear();
    }
}

public class HKHeFuRechargeAddUpVo
{
    public int id;
    public int index; //整体排序
    public float progress;
    /// <summary>
    /// Table row fetched in the constructor; the sort in InitRechargeAddUpData reads its value.
    /// </summary>
    public table_recharge_addup_hefu model;

    public ProgressState state;

    public HKHeFuRechargeAddUpVo(int _id)
    {
        id = _id;
        model = DataBaseManager<HKRechargeAddupHeFuManager
            , table_recharge_addup_hefu>.GetInstance()
           .GetDatabyId(_id);
    }

    //能否领取
    public bool CanGetReward()
    {
        return state == ProgressState.Completed;
    }

    //状态
    public enum ProgressState
    {
        None, //初始状态
        Completed, //可领取
        Finished //完成
    }
}
