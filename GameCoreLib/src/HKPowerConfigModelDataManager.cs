/*
 * Keeps power_config rows in load order and converts a sprite stat into a power contribution.
 * GetPowerPencent finds the row whose property_id matches the key, scales its exchange_value by a
 * per-ten-thousand share, reads the matching stat through GetDataNumBySpriteData and multiplies
 * the two. LoadTableData must run first, because lookups scan only the list it fills.
 */
using System.Collections.Generic;
using UnityEngine;
using CatLib;

[DataManager("power_config")]
public class HKPowerConfigModelDataManager : DataBaseManager<HKPowerConfigModelDataManager, table_power_config>
{
    private List<table_power_config> m_PowerConfigModelList = new List<table_power_config>();
    public override void LoadTableData(string _tableName, string _typeFullName)
    {

        base.LoadTableData(_tableName, _typeFullName);
         
        // Appends every row in rawDatas order; duplicates are kept, and lookups return the first
        // match.
        for (int _i = 0; _i < rawDatas.Count; _i++)
        {
            var _data = rawDatas[_i];
            m_PowerConfigModelList.Add(_data);
        }

    }

    public table_power_config GeTablePowerConfigModel(int _id)
    {
        //得到表数据m
        table_power_config _model = null;
        // Scans linearly by property_id rather than id, and returns null when no row matches.
        for (int _i = 0; _i < m_PowerConfigModelList.Count; _i++)
        {
            _model = m_PowerConfigModelList[_i];
            if (_model.property_id == _id)
            {
                return _model;
            }
        }
        return null;
    }

    /// <summary>
    /// 得到相对应的权重百分比数量
    /// </summary>
    /// <param name="_data">权重表达的数据</param>
    /// <param name="_key">权重属性的key值</param>
    /// <param name="_p">属性万分比数量</param>
    public float GetPowerPencent(HKSpriteData _data,int _key,int _p)
    {
        //默认战力为0
        long _num = 0;

        //数据判空
        if(GeTablePowerConfigModel(_key)==null)
        {
            HKDebug.Error("table_power_config id is empty ,id is "+_key);
            return _num;
        }
        //算权重
        float _fpower = (GeTablePowerConfigModel(_key).exchange_value * _p) * 0.0001f;

        _num = GetDataNumBySpriteData(_data, _key);

        //权重数值等于
        float _powerNum = _num * _fpower;

        HKDebug.Log(string.Format(" 基础属性:{0},增加百分比:{1},增加战力:{2}", _num,_fpower,_powerNum),"g");
        return _powerNum;
    }

    public long GetDataNumBySpriteData(HKSpriteData _data,int _key)
    {
        long _num = 0;
        // Maps each supported property key to one HKSpriteData field; only keys 1, 7 to 12 and 15
        // to 26 are handled, and any other key logs an error and returns 0.
        switch (_key)
        {
            case 1:
                _num = _data.hp_max;
                break;

            case 7:
                _num = _data.attack;
                break;

            case 8:
                _num = _data.defence;
                break;

            case 9:
                _num = _data.critical;
                break;

            case 10:
                _num = _data.critical_break;
                break;

            case 11:
                _num = _data.hurt_add;
                break;

            case 12:
                _num = _data.hurt_red;
                break;

            case 15:
                _num = _data.element_fire_add;
                break;

            case 16:
                _num = _data.element_fire_red;
                break;

            case 17:
                _num = _data.element_ice_add;
                break;

            case 18:
                _num = _data.element_ice_red;
                break;

            case 19:
                _num = _data.element_poison_add;
                break;

            case 20:
                _num = _data.element_poison_red;
                break;

            case 21:
                _num = _data.element_light_add;
                break;

            case 22:
                _num = _data.element_light_red;
                break;

            case 23:
                _num = _data.element_thunder_add;
                break;

            case 24:
                _num = _data.element_thunder_red;
                break;

            case 25:
                _num = _data.element_wind_add;
                break;

            case 26:
                _num = _data.element_wind_red;
                break;
            default:
                HKDebug.Error("table_power_config id is empty");
                break;
        }

        return _num;
    }
}
