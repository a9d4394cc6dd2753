using System.Collections.Generic;

/// <summary>
/// 地牢布置数据: the mercenaries (model type 0) and traps (model type 1) placed in each room.
/// Keyed by room id, then by cell (m_indexH, m_indexV).
/// </summary>
public class HKDungeonModelData
{
    public Dictionary<int, Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData>> m_dungeonModeDic
        = new Dictionary<int, Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData>>();

    /// <summary>
    /// Number of models of the type in the room; 0 for an unknown room.
    /// </summary>
    public int GetModelNumByRoomId(int _roomId, int _modelType)
    {
        int _num = 0;
        Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData> _roomDic;
        if (m_dungeonModeDic.TryGetValue(_roomId, out _roomDic))
        {
            foreach (HKDungeonModelBaseData _data in _roomDic.Values)
            {
                if (_data.m_modelType == _modelType)
                {
                    _num++;
                }
            }
        }
        return _num;
    }

    /// <summary>
    /// The model of the type and id in any room; null when there is none.
    /// </summary>
    public HKDungeonModelBaseData GetModelBaseData(int _modelType, int _modelId)
    {
        foreach (Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData> _roomDic in m_dungeonModeDic.Values)
        {
            foreach (HKDungeonModelBaseData _data in _roomDic.Values)
            {
                if (_data.m_modelType == _modelType && _data.m_modelId == _modelId)
                {
                    return _data;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The first trap (model type 1) of the trap type in the room; null when there is none.
    /// </summary>
    public HKDungeonModelBaseData GetModelBaseDataByTrapType(int _roomId, HKDungeonNetData.TrapType _trapType)
    {
        Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData> _roomDic;
        if (m_dungeonModeDic.TryGetValue(_roomId, out _roomDic))
        {
            foreach (HKDungeonModelBaseData _data in _roomDic.Values)
            {
                if (_data.m_modelType == 1 && _data.m_trapType == _trapType)
                {
                    return _data;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// True when the cell (_indexH, _indexV) of the room holds no model yet, so a mercenary
    /// (_trapType None) or a trap can be placed there.
    /// </summary>
    public bool CanDeployModelObjectInCell(int _roomId, int _indexH, int _indexV, HKDungeonNetData.TrapType _trapType)
    {
        Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData> _roomDic;
        if (m_dungeonModeDic.TryGetValue(_roomId, out _roomDic))
        {
            return !_roomDic.ContainsKey(new KeyValuePair<int, int>(_indexH, _indexV));
        }
        return true;
    }
}
