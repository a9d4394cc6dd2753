using System;
using System.Collections.Generic;

/// <summary>
/// 精彩活动的连充豪礼(初级/中级/高级三档，各是recharge_lianxu表的一个type)。
/// Keeps, per tier, what the server reports: the diamonds topped up on each day of the streak and
/// the tier rows already claimed, and derives each row's state and the red points from them
/// (the same rules as the merged-server version in HKHefuDataManager).
/// </summary>
public class HKLianChongHaoLiDataManager : HKSingletonMonoBehaviour<HKLianChongHaoLiDataManager>
{
    private class TierData
    {
        public long countDown;
        public DateTime receiveDT = DateTime.Now;
        public List<int> rechargeDayList = new List<int>();
        public List<int> receiveIds = new List<int>();
    }

    private readonly Dictionary<int, TierData> tiers = new Dictionary<int, TierData>();

    /// <summary>
    /// The table type of a tier's module: 初级 1, 中级 2, 高级 3 (guessed numbering); 0 for others.
    /// </summary>
    public static int TypeByModule(HKModuleDefine.moduleType _type)
    {
        switch (_type)
        {
            case HKModuleDefine.moduleType.WA_ChuJiLianChong: return 1;
            case HKModuleDefine.moduleType.WA_ZhongJiLianChong: return 2;
            case HKModuleDefine.moduleType.WA_GaoJiLianChong: return 3;
            default: return 0;
        }
    }

    TierData GetTier(int _type)
    {
        TierData data;
        if (!tiers.TryGetValue(_type, out data))
        {
            data = new TierData();
            tiers[_type] = data;
        }
        return data;
    }

    /// <summary>
    /// The server's state of one tier: seconds left, diamonds topped up per streak day, claimed ids.
    /// </summary>
    public void SetData(int _type, long _countDown, List<int> _rechargeDayList, List<int> _receiveIds)
    {
        TierData data = GetTier(_type);
        data.countDown = _countDown;
        data.receiveDT = DateTime.Now;
        data.rechargeDayList = _rechargeDayList ?? new List<int>();
        data.receiveIds = _receiveIds ?? new List<int>();
    }

    /// <summary>The server confirmed a claim of this row.</summary>
    public void ReceiveBack(int _id)
    {
        var row = DataBaseManager<HKRechargeLianxuManager, table_recharge_lianxu>.GetInstance().GetDataById(_id);
        if (row == null) return;
        TierData data = GetTier(row.type);
        if (!data.receiveIds.Contains(_id)) data.receiveIds.Add(_id);
    }

    public void ClearData()
    {
        tiers.Clear();
    }

    public List<table_recharge_lianxu> GetListByType(HKModuleDefine.moduleType _type)
    {
        return DataBaseManager<HKRechargeLianxuManager, table_recharge_lianxu>.GetInstance().GetDataByType(TypeByModule(_type));
    }

    /// <summary>Seconds left of the tier's activity; 0 or less means ended.</summary>
    public int GetLastSecond(HKModuleDefine.moduleType _type)
    {
        TierData data = GetTier(TypeByModule(_type));
        return data.countDown > 0 ? (int)(data.countDown - CommonTools.GetLastSecond(data.receiveDT)) : 0;
    }

    /// <summary>
    /// Days of the streak that met their row's diamond limit; _currDayIsAlreadyReceived is true
    /// when the last reported day counted.
    /// </summary>
    public int GetLianXuNum(HKModuleDefine.moduleType _type, out bool _currDayIsAlreadyReceived)
    {
        int tableType = TypeByModule(_type);
        var allData = DataBaseManager<HKRechargeLianxuManager, table_recharge_lianxu>.GetInstance().GetDataByType(tableType);
        TierData tier = GetTier(tableType);
        int day = 0;
        _currDayIsAlreadyReceived = false;
        for (int j = 0; j < tier.rechargeDayList.Count && day < allData.Count; j++)
        {
            if (tier.rechargeDayList[j] >= allData[day].diamond_limit)
            {
                day++;
                if (j == tier.rechargeDayList.Count - 1) _currDayIsAlreadyReceived = true;
            }
        }
        return day;
    }

    public HKLianChongHaoLiDefine.LianChongState GetStateById(int _id)
    {
        var manager = DataBaseManager<HKRechargeLianxuManager, table_recharge_lianxu>.GetInstance();
        var data = manager.GetDataById(_id);
        if (data == null) return HKLianChongHaoLiDefine.LianChongState.NotReached;
        if (GetTier(data.type).receiveIds.Contains(_id)) return HKLianChongHaoLiDefine.LianChongState.AlreadyReceived;

        HKModuleDefine.moduleType module = ModuleByType(data.type);
        bool today;
        int day = GetLianXuNum(module, out today);
        if (data.days > day)
        {
            // Only the next row to reach shows Recharge, and only while today has not counted.
            var next = today ? null : manager.GetNextDataByDay(data.type, day);
            return next != null && next.id == _id
                ? HKLianChongHaoLiDefine.LianChongState.Recharge
                : HKLianChongHaoLiDefine.LianChongState.NotReached;
        }
        return HKLianChongHaoLiDefine.LianChongState.Receive;
    }

    static HKModuleDefine.moduleType ModuleByType(int _type)
    {
        switch (_type)
        {
            case 1: return HKModuleDefine.moduleType.WA_ChuJiLianChong;
            case 2: return HKModuleDefine.moduleType.WA_ZhongJiLianChong;
            case 3: return HKModuleDefine.moduleType.WA_GaoJiLianChong;
            default: return HKModuleDefine.moduleType.None;
        }
    }

    /// <summary>True when the tier's module is open and one of its rows can be claimed.</summary>
    public bool ShowRed(HKModuleDefine.moduleType _type)
    {
        if (TypeByModule(_type) == 0) return false;
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_type)) return false;
        foreach (var row in GetListByType(_type))
        {
            if (GetStateById(row.id) == HKLianChongHaoLiDefine.LianChongState.Receive) return true;
        }
        return false;
    }
}
