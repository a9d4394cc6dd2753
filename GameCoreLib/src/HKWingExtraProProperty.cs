/*
 * Holds bonus values for one id and level. Each stored value is an incoming value plus whatever
 * HKWingDataManager reports for the same id and key. Flat and percent bonuses are kept in separate
 * maps.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKWingExtraProProperty
{
    private Dictionary<int, int> extraProDic = new Dictionary<int, int>();
    private Dictionary<int, int> extraPercentDic = new Dictionary<int, int>();
    private int id;
    private int level;
    private string proStr;

    public HKWingExtraProProperty(int _id, int _level)
    {
        this.id = _id;
        this.level = _level;
    }

    /// <summary>
    /// Stores each incoming percent value plus the matching entry from GetPreItemExtraProDicById
    /// with kind 2. For example, incoming {5:10} with looked-up {5:3} stores 13 under key 5. Keys
    /// are overwritten but never cleared, so keys from earlier calls stay.
    /// </summary>
    public void SaveExtraPercentValues(Dictionary<int, int> _extraPercentDic)
    {
        Dictionary<int, int> dictionary = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetPreItemExtraProDicById(this.id, 2);
        foreach (KeyValuePair<int, int> pair in _extraPercentDic)
        {
            int num = pair.Value;
            if (dictionary.ContainsKey(pair.Key))
            {
                num += dictionary[pair.Key];
            }
            this.extraPercentDic[pair.Key] = num;
        }
    }

    /// <summary>
    /// Same merge as SaveExtraPercentValues, but for flat values: it uses kind 1 and writes into
    /// extraProDic.
    /// </summary>
    public void SaveExtraProValues(Dictionary<int, int> _extraProDic)
    {
        Dictionary<int, int> dictionary = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetPreItemExtraProDicById(this.id, 1);
        foreach (KeyValuePair<int, int> pair in _extraProDic)
        {
            int num = pair.Value;
            if (dictionary.ContainsKey(pair.Key))
            {
                num += dictionary[pair.Key];
            }
            this.extraProDic[pair.Key] = num;
        }
    }

    public int Level
    {
        get
        {
            return this.level;
        }
    }

    public string ProStr
    {
        get
        {
            return this.proStr;
        }
        set
        {
            this.proStr = value;
        }
    }

    /// <summary>
    /// Returns the live dictionary, so changes made by callers alter this object's stored values.
    /// </summary>
    public Dictionary<int, int> ExtraProDic
    {
        get
        {
            return this.extraProDic;
        }
    }

    public Dictionary<int, int> ExtraPercentDic
    {
        get
        {
            return this.extraPercentDic;
        }
    }
}
