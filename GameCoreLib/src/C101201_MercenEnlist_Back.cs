using System.Collections.Generic;

/// <summary>
/// 佣兵招募返回: the mercenaries enlisted (a short count, then each mercenary), kept in
/// HKMercenNetData.m_mercenNetData; a mercenary not held before is activated in the mercenary
/// window, and its list redraws.
/// The code names no field order: a mercenary is read in the order of HKMercenBaseData's fields -
/// int id, int mercen_id (its model, at the star read next), bool unread, then ints starServer,
/// resonanceServer, resonanceExpServer, level, haloId, haloLevel, loyalty, exp, nextExp, expAll, hp,
/// attack, defence, critical, critical_break, hurt_add, hurt_red, PowerValue, and spellData as a
/// short count of int spell id / int level pairs. The other mercenary replies read it the same way.
/// </summary>
public class C101201_MercenEnlist_Back
{
    public static void parseData()
    {
        int count = VelbeLio.HKNetWorkMessageBack.ReadShort();
        HKMercenNetData netData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance();
        List<HKMercenBaseData> added = new List<HKMercenBaseData>();
        for (int i = 0; i < count; i++)
        {
            HKMercenBaseData data = ReadMercen();
            if (null == netData.GetMercenBaseDataById(data.id))
            {
                added.Add(data);
            }
            SetMercen(data);
        }
        netData.MercenRreshList();
        // The mercenary shown in the window is activated when it is among the new ones.
        HKUIMercenWindowManager win = GetOpenWindow<HKUIMercenWindowManager>(HKUIDefine.WindowType.MercenWindow);
        if (null != win && null != netData.currMercensListItemData)
        {
            for (int i = 0; i < added.Count; i++)
            {
                win.mercen3dModelUI.OnActivationBack(added[i]);
            }
        }
    }

    /// <summary>
    /// One mercenary as the server sends it (field order in the class comment).
    /// </summary>
    public static HKMercenBaseData ReadMercen()
    {
        HKMercenBaseData data = new HKMercenBaseData();
        data.id = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int mercenId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.unread = VelbeLio.HKNetWorkMessageBack.ReadBool();
        data.starServer = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.model = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(mercenId, data.starServer);
        data.resonanceServer = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.resonanceExpServer = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.level = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.haloId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.haloLevel = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.loyalty = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.exp = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.nextExp = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.expAll = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.hp = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.attack = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.defence = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.critical = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.critical_break = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.hurt_add = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.hurt_red = VelbeLio.HKNetWorkMessageBack.ReadInt();
        data.PowerValue = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int spellCount = VelbeLio.HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < spellCount; i++)
        {
            int spellId = VelbeLio.HKNetWorkMessageBack.ReadInt();
            data.spellData[spellId] = VelbeLio.HKNetWorkMessageBack.ReadInt();
        }
        return data;
    }

    /// <summary>
    /// Keeps the mercenary in HKMercenNetData (in place of the one with its id) and its kind among
    /// those owned. Gives the kept one.
    /// </summary>
    public static HKMercenBaseData SetMercen(HKMercenBaseData _data)
    {
        HKMercenNetData netData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance();
        List<HKMercenBaseData> list = netData.m_mercenNetData;
        int index = list.FindIndex(l => l.id == _data.id);
        if (index >= 0)
        {
            // The room a mercenary is placed in is the dungeon's, not this reply's.
            _data.m_roomId = list[index].m_roomId;
            list[index] = _data;
        }
        else
        {
            list.Add(_data);
        }
        if (null != _data.model && !netData.m_hadMercenKind.Contains(_data.model.mercen_id))
        {
            netData.m_hadMercenKind.Add(_data.model.mercen_id);
        }
        return _data;
    }

    /// <summary>
    /// The window of _type when it is open; otherwise null.
    /// </summary>
    public static T GetOpenWindow<T>(HKUIDefine.WindowType _type) where T : HKUIWindowBase
    {
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(_type))
        {
            return null;
        }
        return HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<T>(_type, false);
    }
}
