using System.Collections.Generic;

/// <summary>
/// Seven-day login gifts, kept per gift type (the welfare window's one and the merged-server
/// one): each day's item (HKWealSevenDaysDataItem) with its receive state, as the server reports
/// it; red dots and the tab's visibility are read from those states.
/// </summary>
public class HKWealSevenDaysDataManager : HKSingletonMonoBehaviour<HKWealSevenDaysDataManager>
{
    private readonly Dictionary<WealSevenGiftType, Dictionary<int, HKWealSevenDaysDataItem>> itemsByType =
        new Dictionary<WealSevenGiftType, Dictionary<int, HKWealSevenDaysDataItem>>();

    Dictionary<int, HKWealSevenDaysDataItem> GetDic(WealSevenGiftType _type)
    {
        Dictionary<int, HKWealSevenDaysDataItem> dic;
        if (!itemsByType.TryGetValue(_type, out dic))
        {
            dic = new Dictionary<int, HKWealSevenDaysDataItem>();
            itemsByType[_type] = dic;
        }
        return dic;
    }

    /// <summary>Adds (or replaces) a day's item of a gift type.</summary>
    public void AddItem(WealSevenGiftType _type, HKWealSevenDaysDataItem _item)
    {
        if (_item == null) return;
        GetDic(_type)[_item.Id] = _item;
    }

    /// <summary>Sets the receive state of a day, as the server reported it; unknown days are ignored.</summary>
    public void SetReceiveState(WealSevenGiftType _type, int _id, WealReceiveState _state)
    {
        HKWealSevenDaysDataItem item;
        if (GetDic(_type).TryGetValue(_id, out item)) item.ReceiveState = _state;
    }

    /// <summary>The days of a gift type, by id.</summary>
    public List<HKWealSevenDaysDataItem> GetItems(WealSevenGiftType _type)
    {
        var list = new List<HKWealSevenDaysDataItem>(GetDic(_type).Values);
        list.Sort((_a, _b) => _a.Id.CompareTo(_b.Id));
        return list;
    }

    public void ClearData()
    {
        itemsByType.Clear();
    }

    /// <summary>True when a day of this gift type can be received.</summary>
    public bool canShowRedDot(WealSevenGiftType _type)
    {
        foreach (var item in GetDic(_type).Values)
        {
            if (item.ReceiveState == WealReceiveState.CanReceive) return true;
        }
        return false;
    }

    /// <summary>
    /// Whether the welfare window shows the seven-day tab: while some day is still to be received
    /// (the same rule as the power / level-up gifts).
    /// </summary>
    public bool isManualModelOpen()
    {
        foreach (var item in GetDic(WealSevenGiftType.WealModel).Values)
        {
            if (item.ReceiveState != WealReceiveState.Received) return true;
        }
        return false;
    }
}
