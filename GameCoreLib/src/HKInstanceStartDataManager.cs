/*
 * Indexes instance_stars rows by id after the base table load, and turns the three per-star values
 * into either the raw number or an mm:ss string. Both GetStarDes overloads look up the id, then
 * pick time_1, time_2 or time_3 for a star count of 1, 2 or 3.
 */
using System.Collections.Generic;
using UnityEngine;

[DataManager(DataManagerAttribute.Instance_Stars)]
public class HKInstanceStartDataManager : DataBaseManager<HKInstanceStartDataManager, table_instance_stars>
{

    /// <summary>
    /// Filled only by LoadTableData; a repeated id keeps its first row, across reloads too, because
    /// the dictionary is never cleared.
    /// </summary>
    Dictionary<int, table_instance_stars> instancesStartsDic = new Dictionary<int, table_instance_stars>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_instance_stars data = rawDatas[i];
            if (!instancesStartsDic.ContainsKey(data.id))
            {
                instancesStartsDic.Add(data.id, data);
            }
        }
    }

    public table_instance_stars GetInstanceStar(int _id)
    {
        table_instance_stars _instance = null;
        if (instancesStartsDic.TryGetValue(_id, out _instance))
        {
            return _instance;
        }
        return null;
    }

    /// <summary>
    /// Returns 0 when the id is unknown or the star count is not 1 to 3.
    /// </summary>
    public int GetStarDes(int _instanceId, int _starNum, int _type)
    {
        int des = 0;
        table_instance_stars _instance = null;
        if (instancesStartsDic.TryGetValue(_instanceId, out _instance))
        {
            switch (_starNum)
            {
                case 1:
                    des = _instance.time_1;
                    break;
                case 2:
                    des = _instance.time_2;
                    break;
                case 3:
                    des = _instance.time_3;
                    break;
            }
        }

        return des;
    }

    public string GetStarDes(int _instanceId, int _starNum)
    {
        string des = string.Empty;
        table_instance_stars _instance = null;
        if (instancesStartsDic.TryGetValue(_instanceId, out _instance))
        {
            int totalS = 0;
            switch (_starNum)
            {
                case 1:
                    totalS = _instance.time_1;
                    break;
                case 2:
                    totalS = _instance.time_2;
                    break;
                case 3:
                    totalS = _instance.time_3;
                    break;
            }
            // Treats the value as seconds and pads each part to two digits: 125 gives "02:05" and
            // 600 gives "10:00". A star count outside 1 to 3 gives "00:00", and an unknown id
            // gives an empty string.
            string m = totalS / 60 >= 10 ? (totalS / 60).ToString() : "0" + (totalS / 60);
            string s = totalS % 60 >= 10 ? (totalS % 60).ToString() : "0" + (totalS % 60);
            des = m + ":" + s;
        }

        return des;
    }



}
