/*
 * Holds client state for several recharge and lottery activities and decides whether each one
 * should show a tip. Cumulative-recharge and cumulative-spend tiers are built from table rows by
 * InitRechargeAddUpData, sorted by required value and numbered from 1. Their states are then set
 * from outside and read by the next-step and tip checks. The red-packet, lucky-draw and treasure
 * sections are mostly public fields filled by other code, each with its own tip check.
 * CheckAllTips ORs every check together with those of other managers and stops at the first true.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using HKWorldBossDefine;

public class HKWonderfulActivityDataManager : HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>
{
    //充值升级
    //累计充值
    public List<HKRechargeAddUpVo> leiChongList = new List<HKRechargeAddUpVo>();
    //累计消费
    public List<HKRechargeAddUpVo> leiXiaoList = new List<HKRechargeAddUpVo>();
    //开启期数
    public int round = -1;
    //初始化累充期数数据
    public void InitRechargeAddUpData(int _open_round)
    {
        // round is stored before ClearData runs; ClearData empties both tier lists, so a repeated
        // call for a new round does not append to the old tiers.
        round = _open_round;
        ClearData();
        // Type 1 rows are the cumulative-recharge tiers for this round; type 2 rows, loaded
        // further down, become the spend tiers.
        var leiChongSource = DataBaseManager<HKRechargeAddupManager, table_recharge_addup>.GetInstance().GetDataByType(1, _open_round);
        for (int i = 0; i < leiChongSource.Count; i++)
        {
            var data = leiChongSource[i];
            HKRechargeAddUpVo vo = new HKRechargeAddUpVo(data.id);
            vo.state = HKRechargeAddUpVo.ProgressState.None;
            vo.progress = 0;
            leiChongList.Add(vo);
        }
        // Sorting by the table row's value puts tiers in ascending threshold order; for example,
        // values 500, 100 and 300 become 100, 300 and 500, with index 1, 2 and 3.
        leiChongList = leiChongList.OrderBy(l => { return l.model.value; }).ToList();
        for (int i = 0; i < leiChongList.Count; i++)
        {
            leiChongList[i].index = i + 1;
        }
        var leiXiaoSource = DataBaseManager<HKRechargeAddupManager, table_recharge_addup>.GetInstance().GetDataByType(2, _open_round);
        for (int i = 0; i < leiXiaoSource.Count; i++)
        {
            var data = leiXiaoSource[i];
            HKRechargeAddUpVo vo = new HKRechargeAddUpVo(data.id);
            vo.state = HKRechargeAddUpVo.ProgressState.None;
            vo.progress = 0;
            leiXiaoList.Add(vo);
        }
        leiXiaoList = leiXiaoList.OrderBy(l => { return l.model.value; }).ToList();
        for (int i = 0; i < leiXiaoList.Count; i++)
        {
            leiXiaoList[i].index = i + 1;
        }
    }

    /// <summary>
    /// Searches the recharge tiers before the spend tiers and returns the first id match, or null
    /// when neither list holds the id.
    /// </summary>
    public HKRechargeAddUpVo GetRechargeAddupById(int _id)
    {
        foreach (var item in leiChongList)
        {
            if (item.id == _id)
            {
                return item;
            }
        }
        foreach (var item in leiXiaoList)
        {
            if (item.id == _id)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first tier, in ascending order, whose state is Completed or None, skipping
    /// Finished tiers. When every tier is Finished it returns the last tier; it returns null only
    /// for an empty list. For example, states Finished, Completed, None yield the second tier.
    /// </summary>
    public HKRechargeAddUpVo GetNextStep_LeiChong()
    {
        if (leiChongList.Count == 0)
        {
            return null;
        }
        for (int i = 0; i < leiChongList.Count; i++)
        {
            var vo = leiChongList[i];
            if (vo.state == HKRechargeAddUpVo.ProgressState.Completed || vo.state == HKRechargeAddUpVo.ProgressState.None)
            {
                return leiChongList[i];
            }
        }
        return leiChongList[(leiChongList.Count - 1)];
    }

    /// <summary>
    /// Uses the same selection as GetNextStep_LeiChong, applied to the spend tiers.
    /// </summary>
    public HKRechargeAddUpVo GetNextStep_LeiXiao()
    {
        if (leiXiaoList.Count == 0)
        {
            return null;
        }
        for (int i = 0; i < leiXiaoList.Count; i++)
        {
            if (leiXiaoList[i].state == HKRechargeAddUpVo.ProgressState.Completed || leiXiaoList[i].state == HKRechargeAddUpVo.ProgressState.None)
            {
                return leiXiaoList[i];
            }
        }
        return leiXiaoList[(leiXiaoList.Count - 1)];
    }

    /// <summary>
    /// True when any recharge tier is Completed. Unlike CheckLeiXiaoTip, it does not consult the
    /// module-open manager.
    /// </summary>
    public bool CheckLeiChongTip()
    {
        foreach (var item in leiChongList)
        {
            if (item.state == HKRechargeAddUpVo.ProgressState.Completed)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns false without scanning the tiers when the spend module is reported closed.
    /// </summary>
    public bool CheckLeiXiaoTip()
    {
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.WA_LeiXiaoHaoLi))
        {
            return false;
        }
        foreach (var item in leiXiaoList)
        {
            if (item.state == HKRechargeAddUpVo.ProgressState.Completed)
            {
                return true;
            }
        }
        return false;
    }
    //活动开启
    public bool LeiChong_IsOpen
    {
        get
        {
            return HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.type.Leijixiaofei);
        }
    }

    /// <summary>
    /// Returns false in every case, whatever leiXiaoList holds.
    /// </summary>
    public bool LeiXiao_IsOpen
    {
        get { return false; }
    }

    

    #region 红包返利

    public int HongBao_Day = -1;
    public DateTime beginTime;
    public DateTime endTime;
    public float HongBao_Limit_Time;
    public float HongBao_Tick_Time;
    public bool HongBao_Finished = false;
    public int HongBao_Total_Diamond = 0;
    public Dictionary<int, HKHongBaoCarVo> HongBao_CardVoData;

    /// <summary>
    /// True exactly while the remaining limit time is above zero.
    /// </summary>
    public bool HongBaoFanLi_IsOpen
    {
        get { return HongBao_Limit_Time > 0f; }
    }

    /// <summary>
    /// Builds seven day entries, keyed 1 to 7, with zero diamonds. A non-empty dictionary is left
    /// as it is, so repeated calls keep the existing diamond values.
    /// </summary>
    public void HongBao_Init()
    {
        if (HongBao_CardVoData != null && HongBao_CardVoData.Count > 0)
        {
            return;
        }
        HongBao_CardVoData = new Dictionary<int, HKHongBaoCarVo>();
        for (int i = 0; i < 7; i++)
        {
            HKHongBaoCarVo vo = new HKHongBaoCarVo();
            vo.day = i + 1;
            vo.diamond = 0;
            HongBao_CardVoData.Add(vo.day, vo);
        }
    }

    /// <summary>
    /// Returns null for days outside the built keys. HongBao_Init must have run first, because
    /// calling TryGetValue on a null dictionary throws.
    /// </summary>
    public HKHongBaoCarVo GetHongBaoVoByDay(int day)
    {
        HKHongBaoCarVo vo = null;
        HongBao_CardVoData.TryGetValue(day, out vo);
        return vo;
    }

    /// <summary>
    /// True only when HongBao_Day is 8, one past the seven card days, with a positive diamond total
    /// and HongBao_Finished still false.
    /// </summary>
    public bool CheckHongBaoFanLiTips()
    {
        if (HongBao_Total_Diamond > 0 && HongBao_Day == 8 && HongBao_Finished == false)
        {
            return true;
        }
        return false;
    }

    #endregion

    #region 幸运抽奖

    public int ChouJiang_Count
    {
        // Clamps the stored count to the number of stepData entries; for example, setting 10 with
        // 6 steps stores 6. Values below zero pass through unchanged.
        set
        {
            _chouJiang_Count = value;
            var _unlockData = DataBaseManager<HKLotteryLuckyManager, table_lottery_lucky>.GetInstance().stepData;
            if (_chouJiang_Count > _unlockData.Count)
            {
                _chouJiang_Count = _unlockData.Count;
            }
        }
        get { return _chouJiang_Count; }
    }

    /// <summary>
    /// This is a public backing field, so writing it directly bypasses the clamp in
    /// ChouJiang_Count.
    /// </summary>
    public int _chouJiang_Count;
    public DateTime ChouJiang_BeginTime;
    public DateTime ChouJiang_EndTime;
    public float ChouJiang_Time_Limit;
    public float ChouJiang_Tick_Limit;
    public int ChouJiang_Random_Index = 0;
    public List<int> DuoBao_ChestIds = new List<int>();
    public bool ChouJiang_Unread = true;

    /// <summary>
    /// Reads the count through the singleton instance rather than through this object. The cap is
    /// the size of GetStepData(1); once the count equals it, no tip shows.
    /// </summary>
    public bool CheckXingYunChouJiangTips()
    {
        if (!HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.type.Xingyunchoujiang))
        {
            return false;
        }
        int currStep = HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>.GetInstance().ChouJiang_Count;
        var stepData = DataBaseManager<HKLotteryLuckyManager, table_lottery_lucky>.GetInstance().GetStepData(1);
        var count = stepData.Count;
        if (currStep == count)
        {
            return false;
        }
        // The cost is diamond_cost from the first row of the next step, falling back to the
        // current step when the next step has no data. With no rows, the cost stays 0 and the tip
        // shows. For example, count 2 reads step 3, and 100 diamonds against a cost of 120 gives
        // false.
        long diamond = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond();
        int haveDiamond = 0;
        int curr = HKSingletonMonoBehaviour<HKWonderfulActivityDataManager>.GetInstance().ChouJiang_Count;
        var data = DataBaseManager<HKLotteryLuckyManager, table_lottery_lucky>.GetInstance().GetStepData(curr + 1);
        if (data == null)
        {
            data = DataBaseManager<HKLotteryLuckyManager, table_lottery_lucky>.GetInstance().GetStepData(curr);
        }
        if (data.Count > 0)
        {
            haveDiamond = data[0].diamond_cost;
        }
        if (diamond < haveDiamond)
        {
            return false;
        }
        return true;
    }

    public bool XingYunChouJiang_IsOpen
    {
        get
        {
            return HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.type.Xingyunchoujiang);
        }
    }

    #endregion

    #region 夺宝狂欢

    public bool DuoBaoKuangHuan_IsOpen
    {
        get
        {
            return HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.type.Duobaokuanghuan);
        }
    }

    public float DuoBao_Time_Limit;
    public float DuoBao_Tick_Time;
    public int DuoBao_LuckValue;
    public int DuoBao_FreeCount;
    public int DuoBao_Count;
    public int DuoBao_CurrDay;

    public List<int> DuoBao_Random_Id_List;

    //大奖幸运位list
    public List<int> DuoBao_LuckIndexList;
    /// <summary>
    /// True when the index appears in the lucky-position list; a null or empty list gives false.
    /// </summary>
    public bool DuoBao_GetLuckState(int index)
    {
        if (DuoBao_LuckIndexList == null || DuoBao_LuckIndexList.Count == 0)
        {
            return false;
        }
        if (DuoBao_LuckIndexList.IndexOf(index) != -1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True only while the activity is open and DuoBao_FreeCount is above zero.
    /// </summary>
    public bool CheckDuoBaoKuangHuanTips()
    {
        if (!HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>.GetInstance().IsOpen(HKOpenServiceActivityDefine.type.Duobaokuanghuan))
        {
            return false;
        }
        if (DuoBao_FreeCount > 0)
        {
            return true;
        }
        return false;
    }
    #endregion

    #region 相关提示总控
    /// <summary>
    /// Checks run in order until the first true, so once an earlier check passes, later ones are
    /// skipped, including the diamond lookup in CheckXingYunChouJiangTips.
    /// </summary>
    public bool CheckAllTips()
    {
        if (CheckLeiChongTip())
        {
            return true;
        }
        if (CheckLeiXiaoTip())
        {
            return true;
        }
        if (HKSingletonMonoBehaviour<HKLianChongHaoLiDataManager>.GetInstance().ShowRed(HKModuleDefine.moduleType.WA_ChuJiLianChong))
        {
            return true;
        }
        if (HKSingletonMonoBehaviour<HKLianChongHaoLiDataManager>.GetInstance().ShowRed(HKModuleDefine.moduleType.WA_ZhongJiLianChong))
        {
            return true;
        }
        if (HKSingletonMonoBehaviour<HKLianChongHaoLiDataManager>.GetInstance().ShowRed(HKModuleDefine.moduleType.WA_GaoJiLianChong))
        {
            return true;
        }
        if (CheckHongBaoFanLiTips())
        {
            return true;
        }
        if (CheckXingYunChouJiangTips())
        {
            return true;
        }
        if (CheckDuoBaoKuangHuanTips())
        {
            return true;
        }
        if (HKDailyRebateRedManager.ShowDailyRebateRedTip())
        {
            return true;
        }
        return false;
    }
    #endregion

    /// <summary>
    /// Empties only the two tier lists; round and the red-packet, draw and treasure fields keep
    /// their values.
    /// </summary>
    public void ClearData()
    {
        leiChongList.Clear();
        leiXiaoList.Clear();
    }
}

//充值升级记录
public class HKRechargeAddUpVo
{
    public enum ProgressState
    {
        //不可领取
        None = 0,
        //可领取
        Completed = 1,
        //已经领取
        Finished = 2,
    }

    public int id;
    public int index;
    public float progress;
    public ProgressState state;
    public table_recharge_addup model;

    /// <summary>
    /// Resolves the table row once, here; later readers, such as the sort in InitRechargeAddUpData,
    /// use model without looking it up again.
    /// </summary>
    public HKRechargeAddUpVo(int _id)
    {
        id = _id;
        model = DataBaseManager<HKRechargeAddupManager, table_recharge_addup>.GetInstance().GetDatabyId(_id);
    }

    public bool CanGetReward()
    {
        return state == ProgressState.Completed;
    }

}

namespace HKWorldBossDefine
{
    public class HKWorldBossData
    {
        public int TodayBossId;
        public int NextdayBossId;
        public int EnterTimes;
        /// <summary>
        /// Starts at 2 on every new instance, while the other counters start at zero.
        /// </summary>
        public int CanHaveDaoJuNum = 2;
        public int BuyLimitTimes;
        public Vector3 BornPos;

        public int NextNeedDamon;
        public int NextRebornDamon;
        public List<int> DropsItems = new List<int>();
        public int SelfJiFen;
    }
    public class HKGradeInfo
    {
        public List<HKGradeItem> GradeItems = new List<HKGradeItem>();
        public bool IsSuncess;
        public byte AwardLeave;
    }

}
