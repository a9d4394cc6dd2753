using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 英雄属性: the hero's properties, each a property key and its value, read through
/// HKPropertyCommand.parsePropertyValueByKey (its type decides the width) and set on the hero's data by
/// the key (HKSpritePropertyDefine). The windows hear what changed: the resource bars and the windows
/// that show a currency (Treasure_Change_Event, with the resource types), the HP bar
/// (CurrHPOrMaxHPChange), the VIP level (VIPLevelChange, Global_vip_level_change) and the peerage
/// (HKPeeragDataManager.CurrLevel, EventUpdate_PeeragData).
/// HKPropertyCommand names its commands 139, 140 and 142; the ids 100139, 100140 and 100142 (the
/// 6-digit scheme of the login group) are a guess, and so are the layouts: here a short count, then
/// each int key and its value (the hero's properties as a whole, as after joining).
/// </summary>
public class C100139_HeroProperty_Back
{
    public static void parseData()
    {
        SetHeroProperties(ReadProperties(HKNetWorkMessageBack.ReadShort()));
    }

    /// <summary>Reads this many key-value pairs.</summary>
    public static Dictionary<int, object> ReadProperties(int _count)
    {
        Dictionary<int, object> properties = new Dictionary<int, object>();
        for (int i = 0; i < _count; i++)
        {
            int key = HKNetWorkMessageBack.ReadInt();
            properties[key] = HKPropertyCommand.parsePropertyValueByKey(key);
        }
        return properties;
    }

    /// <summary>Sets the hero's data by each key and tells the windows what changed.</summary>
    public static void SetHeroProperties(Dictionary<int, object> _properties)
    {
        HKSpriteData data = HKSingletonMonoBehaviour<HKSpriteDataManager>.GetInstance().GetSpriteDataById(HKSpriteManager.heroId);
        if (null == data)
        {
            return;
        }
        List<HKTreaSureDefine.TreaSureType> treasures = new List<HKTreaSureDefine.TreaSureType>();
        foreach (KeyValuePair<int, object> property in _properties)
        {
            if (!HKSpritePropertyDefine.SetPropertyByKey(property.Key, property.Value, data))
            {
                continue;
            }
            HKTreaSureDefine.TreaSureType treasure;
            if (HKSpritePropertyDefine.TreasureMappingDict.TryGetValue(property.Key, out treasure) && !treasures.Contains(treasure))
            {
                treasures.Add(treasure);
            }
        }
        HKEventController events = HKSingletonMonoBehaviour<HKEventController>.GetInstance();
        if (treasures.Count > 0)
        {
            events.SendGlobleEvent(HKDispatcherEventDefine.Treasure_Change_Event, treasures);
        }
        if (_properties.ContainsKey(HKPropertyType.当前血量) || _properties.ContainsKey(HKPropertyType.血量))
        {
            events.SendGlobleEvent(HKDispatcherEventDefine.CurrHPOrMaxHPChange, null);
        }
        if (_properties.ContainsKey(HKPropertyType.VIP等级))
        {
            events.SendGlobleEvent(HKDispatcherEventDefine.VIPLevelChange, null);
            events.SendGlobleEvent(HKDispatcherEventDefine.Global_vip_level_change, data.VipLevel);
        }
        if (_properties.ContainsKey(HKPropertyType.军衔等级))
        {
            HKSingletonMonoBehaviour<HKPeeragDataManager>.GetInstance().CurrLevel = data.PeeragLevel;
            events.SendGlobleEvent(HKDispatcherEventDefine.EventUpdate_PeeragData, null);
        }
    }
}
