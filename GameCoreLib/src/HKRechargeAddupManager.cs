/*
 * Loads recharge_addup rows and keeps two indexes: one by id, and one nested as type → open_round
 * → rows. During loading it turns each row's scale, position and angle strings into a float and
 * vectors. The parsed values are filled only after LoadTableData has run. GetDatabyId throws for
 * an unknown id, while GetDataByType falls back to an empty list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using XLua;


/// <summary>
/// recharge_addup表解析
/// </summary>
[DataManager("recharge_addup")]
public class HKRechargeAddupManager : DataBaseManager<HKRechargeAddupManager, table_recharge_addup>
{
    /// <summary>
    /// Keyed by row id. A repeated id throws ArgumentException during loading.
    /// </summary>
    public readonly Dictionary<int, table_recharge_addup> allData = new Dictionary<int, table_recharge_addup>();
    /// <summary>
    /// type → open_round → rows. Rows keep their table order within each list.
    /// </summary>
    public readonly Dictionary<int, Dictionary<int, List<table_recharge_addup>>> typeData = 
        new Dictionary<int, Dictionary<int, List<table_recharge_addup>>>();

    public HKRechargeAddupManager() { }

    public override void LoadTableData (string _tableName, string _typeFullName)
    {
        base.LoadTableData (_tableName, _typeFullName);
        Dictionary<int, List<table_recharge_addup>> tempDic = null;
        List<table_recharge_addup> tempList = null;
        for (int i = 0; i < rawDatas.Count; i++) {
            var config = rawDatas [i];
            // A duplicate id throws here before the row is added to typeData, which ends the load.
            allData.Add(config.id, config);
            if (!typeData.TryGetValue(config.type, out tempDic))
            {
                tempDic = new Dictionary<int, List<table_recharge_addup>>();
                typeData.Add(config.type, tempDic);
            }
            // tempDic is the inner map for this row's type, either found or just created.
            if (!tempDic.TryGetValue(config.open_round, out tempList))
            {
                tempList = new List<table_recharge_addup>();
                tempDic.Add(config.open_round, tempList);
            } 
            tempList.Add(config);
            // Any badly formatted scale, position or angle text throws here, and later rows are
            // left unloaded.
            AnalysisData(config);
        }
    }

    public void AnalysisData(table_recharge_addup tempModel)
    {
        tempModel.ParseAvatar();
    }

    public table_recharge_addup GetDatabyId(int _id)
    {
        // A missing id throws KeyNotFoundException instead of returning null.
        return allData[_id];
    }

    /// <summary>
    /// For example, type 2 and round 1 return the rows stored under typeData[2][1].
    /// </summary>
    public List<table_recharge_addup> GetDataByType(int _type,int _open_round)
    {
        Dictionary<int, List<table_recharge_addup>> tempTypeList;
        List<table_recharge_addup> returnList = null;
        if (typeData.TryGetValue(_type, out tempTypeList))
            tempTypeList.TryGetValue(_open_round, out returnList);
        // A hit returns the indexed list itself, so callers that change it change the index. A
        // miss returns a new empty list.
        return returnList ?? new List<table_recharge_addup>();
    }

}

[Serializable]
public class table_recharge_addup : HKDataModelInterface
{
    /// 物品id 根据公式得出不同礼包
    public int id;
	/// 奖励种类 1.为累计充值  2,.首冲 4.午夜商店
	public int type;
	/// 金额
	public float value;
	/// 物品列表
	public string reward_items;
	/// 场景形象
	public string avatar;
	/// 图标
	public string icon;
    /// 模型尺参数 = "1"
    public string model_scale;
    /// 模型位置 = “1#1#1”
    public string model_position;
    /// 模型转向 = “1#1#1”
    public string model_angle;
    /// 形象类型 = "1" //1 美术资源id，2 avatarid   3 Talkingid
    public int avatar_type;
    /// 开放轮数 1/2/3 轮
    public int open_round;
    /// <summary>
    /// Set from model_scale when ParseAvatar runs.
    /// </summary>
    public float modelScale
    {
        get
        {
            return modelScale_m;
        }
        set
        {
            modelScale_m = value;
        }
    }
    private float modelScale_m;

    public Vector3 modelPos
    {
        get
        {
            return modelPos_m;
        }
        set
        {
            modelPos_m = value;
        }
    }
    private Vector3 modelPos_m;

    public Vector3 modelAngle
    {
        get
        {
            return modelAngle_m;
        }
        set
        {
            modelAngle_m = value;
        }
    }
    private Vector3 modelAngle_m;

    /// <summary>
    /// Each of model_position and model_angle needs three '#'-separated floats. For example,
    /// "1#2.5#0" gives (1, 2.5, 0). InvariantCulture makes '.' the decimal mark whatever the device
    /// locale. Fewer than three parts throws, and any parts beyond three are ignored.
    /// </summary>
    public void ParseAvatar()
    {
        modelScale = float.Parse(model_scale, CultureInfo.InvariantCulture);
        string[] str_position = model_position.Split('#');
        modelPos = new Vector3(float.Parse(str_position[0], CultureInfo.InvariantCulture), float.Parse(str_position[1], CultureInfo.InvariantCulture), float.Parse(str_position[2], CultureInfo.InvariantCulture));
        string[] str_angle = model_angle.Split('#');
        modelAngle = new Vector3(float.Parse(str_angle[0], CultureInfo.InvariantCulture), float.Parse(str_angle[1], CultureInfo.InvariantCulture), float.Parse(str_angle[2], CultureInfo.InvariantCulture));
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
    
}
