using System;
using System.Collections.Generic;

/// <summary>
/// 限时特惠: the gift categories open for the player, by type id, each with the seconds it had
/// left when the server reported it; expired categories are dropped.
/// </summary>
public class HKXianshitehuiDataManager : HKSingletonMonoBehaviour<HKXianshitehuiDataManager>
{
    private class TypeEntry
    {
        public HKXianshitehuiTypeItemModel model;
        public long lastSecond;
        public DateTime receiveDT;
    }

    private readonly Dictionary<int, TypeEntry> xianshitehuiTypeDic = new Dictionary<int, TypeEntry>();

    public void ClearData()
    {
        xianshitehuiTypeDic.Clear();
    }

    /// <summary>
    /// A category the server reports open (C104401), with the seconds it has left from now.
    /// </summary>
    public void AddXianshitehuiType(int _typeId, long _lastSecond)
    {
        HKXianshitehuiTypeItemModel model = new HKXianshitehuiTypeItemModel { id = _typeId,
            TableXianshitehui = DataBaseManager<HKXianshitehuiTypeManager, table_xianshitehui_type>.GetInstance().GetXianshitehuiTypeTableById(_typeId) };
        xianshitehuiTypeDic[_typeId] = new TypeEntry { model = model, lastSecond = _lastSecond, receiveDT = DateTime.Now };
    }

    /// <summary>
    /// Seconds a category has left (0 or less once over); _fromNow counts the time passed since
    /// the server reported it, otherwise the reported value is returned.
    /// </summary>
    public int GetLastSecond(HKXianshitehuiTypeItemModel _model, bool _fromNow)
    {
        TypeEntry entry;
        if (_model == null || !xianshitehuiTypeDic.TryGetValue(_model.id, out entry)) return 0;
        if (!_fromNow) return (int)entry.lastSecond;
        return (int)(entry.lastSecond - CommonTools.GetLastSecond(entry.receiveDT));
    }

    /// <summary>The open categories that still have time, by id.</summary>
    public List<HKXianshitehuiTypeItemModel> GetXianshitehuiTypeList()
    {
        var list = new List<HKXianshitehuiTypeItemModel>();
        foreach (var entry in xianshitehuiTypeDic.Values)
        {
            if (GetLastSecond(entry.model, true) > 0) list.Add(entry.model);
        }
        list.Sort((_a, _b) => _a.id.CompareTo(_b.id));
        return list;
    }

    /// <summary>
    /// Drops the categories whose time is over; with _refreshMenu (and something dropped) the main
    /// menu is asked to refresh its buttons.
    /// </summary>
    public void VerifyXianshitehuiTypeDic(bool _refreshMenu)
    {
        var expired = new List<int>();
        foreach (var pair in xianshitehuiTypeDic)
        {
            if (GetLastSecond(pair.Value.model, true) <= 0) expired.Add(pair.Key);
        }
        foreach (int id in expired) xianshitehuiTypeDic.Remove(id);
        if (_refreshMenu && expired.Count > 0)
        {
            CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Globle_MenuWindow_Refresh_Btn_State_Event, HKModuleDefine.moduleType.None);
        }
    }

    public void RemoveXianshitehuiTypeDicKey(int _typeId)
    {
        xianshitehuiTypeDic.Remove(_typeId);
    }

    /// <summary>Asks the server for the goods of a category.</summary>
    public void ReqXianshitehuiItemForTypeId(HKXianshitehuiTypeItemModel _model)
    {
        if (_model == null) return;
        HKRequestManager.getInstance().ReqXianshitehuiItemForTypeId(_model.id);
    }
}
