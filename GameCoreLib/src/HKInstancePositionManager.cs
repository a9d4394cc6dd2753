/*
 * Loads instance map positions from the Position_Instances.json asset into a dictionary keyed by
 * instance id, and answers lookups from it. LocalConfigInit does the first load. LoadAllData will
 * not run while the dictionary holds entries, so ReLoadAllData clears it first. Chest positions
 * share the same dictionary and are stored under the box id plus a fixed offset.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using LitJson;
using CatLib;

[LocalConfigAttribute]
public class HKInstancePositionManager : DataBaseManager<HKInstancePositionManager, object>
{
    /// <summary>
    /// 此处Id默认用副本Id
    /// </summary>
    public static int m_addBaoXiangId = 910200;

    public Dictionary<int, HKInstancePosition> instancePositionDic = new Dictionary<int, HKInstancePosition>();

    public override void LocalConfigInit()
    {
        base.LocalConfigInit();
        this.LoadAllData(null);
    }

    public void ReLoadAllData()
    {
        instancePositionDic.Clear();
        this.LoadAllData(null);
    }


    public void LoadAllData(System.Action _onLoad)
    {
        string _fileName = "Position_Instances.json";
        if (string.IsNullOrEmpty(_fileName))
        {
            return;
        }
        //不可重复加载
        if (instancePositionDic != null && instancePositionDic.Count > 0)
        {
            HKDebug.Error("无法重复读取副本数据", "HKDEBUG");
            return;
        }

        AssetBundleType _assetBundleType = AssetBundleType.json;

        TextAsset _jsonObj = HKResLoad.GetInstance().Load(_fileName, false, _assetBundleType) as TextAsset;

        if (null == _jsonObj)
        {
            HKDebug.Error("Resources下读取文本数据失败", "HKDEBUG");
            return;
        }
        // Every occurrence of the text null is rewritten as an empty string literal before
        // parsing.
        string jsonText = _jsonObj.text.Replace("null", "\"\"");

        if (string.IsNullOrEmpty(jsonText))
        {
            HKDebug.Log("[HK:<r>]副本数据为空，无法进行解析", "g", "HKDEBUG");
            return;
        }

        JsonData _rawData = JsonMapper.ToObject(jsonText);

        JsonData _data = _rawData["RECORDS"];

        // Starts at index 1, so the first record in RECORDS is not loaded. A repeated instance_id
        // makes Dictionary.Add throw.
        for (int i = 1; i < _data.Count; i++)
        {
            JsonData _DataField = _data[i];
            if (_DataField != null)
            {
                HKInstancePosition _position = new HKInstancePosition();

                _position.InstancePos = GetVec3ByStr((string)_DataField["InstancePos"]);
                _position.instance_id = (int)_DataField["instance_id"];
                _position.Chapter_id = int.Parse((string)_DataField["Chapter_id"]);

                instancePositionDic.Add(_position.instance_id, _position);
            }
        }

        // _onLoad runs only when loading reaches the end; every early return skips it.
        if (_onLoad != null)
            _onLoad();
    }

    /// <summary>
    /// 根据字符串生成点方法
    /// </summary>
    /// <param name="_vecStr"></param>
    /// <returns></returns>
    private Vector3 GetVec3ByStr(string _vecStr)
    {
        // Expects "x|y" and parses it with the invariant culture. Z is forced to 0, e.g. "12.5|-3"
        // gives (12.5, -3, 0).
        string[] _vecData = _vecStr.Split('|');

        Vector3 _vec = Vector3.zero;

        _vec = new Vector3(float.Parse(_vecData[0], CultureInfo.InvariantCulture), float.Parse(_vecData[1], CultureInfo.InvariantCulture), 0);

        return _vec;
    }

    public HKInstancePosition GetPositionByInstanceId(int _instanceId)
    {
        HKInstancePosition _returnPosition = null;
        if (instancePositionDic.TryGetValue(_instanceId, out _returnPosition))
        {
            return _returnPosition;
        }
        return null;
    }


    public HKInstancePosition GetPositionByBoxId(int _boxId)
    {
        HKInstancePosition _returnPosition = null;
        // With the offset added, box 3 is looked up under key 910203.
        if (instancePositionDic.TryGetValue(_boxId + m_addBaoXiangId, out _returnPosition))
        {
            return _returnPosition;
        }
        return null;
    }

}
