/*
 * Loads recharge_addup_hefu rows and indexes them by id, and also as type → open_round → rows.
 * While loading, it parses each row's scale, position and angle text into numbers. The parsed
 * modelScale, modelPos and modelAngle values exist only after LoadTableData has run. GetDatabyId
 * throws on an unknown id, while GetDataByType returns an empty list on a miss.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using XLua;


/// <summary>
/// recharge_addup_hefu表解析
/// </summary>
[DataManager("recharge_addup_hefu")]
public class HKRechargeAddupHeFuManager : DataBaseManager<HKRechargeAddupHeFuManager, table_recharge_addup_hefu>
{
    /// <summary>
    /// Keyed by row id. A duplicate id throws during the load.
    /// </summary>
    public readonly Dictionary<int, table_recharge_addup_hefu> allData = new Dictionary<int, table_recharge_addup_hefu>();
    /// <summary>
    /// Outer key is type, inner key is open_round. Each list keeps rows in table order.
    /// </summary>
    public readonly Dictionary<int, Dictionary<int, List<table_recharge_addup_hefu>>> typeData = 
        new Dictionary<int, Dictionary<int, List<table_recharge_addup_hefu>>>();

    public HKRechargeAddupHeFuManager() { }

    public override void LoadTableData (string _tableName, string _typeFullName)
    {
        base.LoadTableData (_tableName, _typeFullName);
        Dictionary<int, List<table_recharge_addup_hefu>> tempDic = null;
        List<table_recharge_addup_hefu> tempList = null;
        for (int i = 0; i < rawDatas.Count; i++) {
            var config = rawDatas [i];
            // Add throws ArgumentException on a duplicate id before the row reaches typeData,
            // which stops the load.
            allData.Add(config.id, config);
            if (!typeData.TryGetValue(config.type, out tempDic))
            {
                tempDic = new Dictionary<int, List<table_recharge_addup_hefu>>();
                typeData.Add(config.type, tempDic);
            }
            // tempDic is the inner map found or created for this row's type.
            if (!tempDic.TryGetValue(config.open_round, out tempList))
            {
                tempList = new List<table_recharge_addup_hefu>();
                tempDic.Add(config.open_round, tempList);
            } 
            tempList.Add(config);
            // A row with badly formatted model text throws here, and the rows after it are not
            // loaded.
            AnalysisData(config);
        }
    }

    public void AnalysisData(table_recharge_addup_hefu tempModel)
    {
        tempModel.ParseAvatar();
    }

    public table_recharge_addup_hefu GetDatabyId(int _id)
    {
        // Throws KeyNotFoundException when the id is absent.
        return allData[_id];
    }

    /// <summary>
    /// For example, type 1 and round 2 return the rows stored under typeData[1][2].
    /// </summary>
    public List<table_recharge_addup_hefu> GetDataByType(int _type,int _open_round)
    {
        Dictionary<int, List<table_recharge_addup_hefu>> tempTypeList;
        List<table_recharge_addup_hefu> returnList = null;
        if (typeData.TryGetValue(_type, out tempTypeList))
            tempTypeList.TryGetValue(_open_round, out returnList);
        // A hit returns the stored list itself, so changing it changes the index. A miss returns a
        // new empty list.
        return returnList ?? new List<table_recharge_addup_hefu>();
    }

}

[Serializable]
public class table_recharge_addup_hefu : HKDataModelInterface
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
    /// Filled from model_scale by ParseAvatar.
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
    /// model_scale must be one float, and model_position and model_angle must be "x#y#z". For
    /// example, "0#1.5#-2" gives (0, 1.5, -2). InvariantCulture makes '.' the decimal mark on any
    /// device locale. Fewer than three parts throws IndexOutOfRangeException, and extra parts are
    /// ignored.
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
