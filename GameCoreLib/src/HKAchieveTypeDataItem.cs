/*
 * Aggregates one achievement type: its name, icon, subtype ids and two point totals. SetTypeData
 * fills the identity and subtypes from the type table row. The manager then adds each
 * achievement's reward to the total and, for completed ones, to the gained points. The totals only
 * grow, since no member here resets them.
 */
using XLua;
using UnityEngine;
using System;
using System.Collections.Generic;

public class HKAchieveTypeDataItem
{
    private int typeId = 0;

    //名字
    private string typeName;
    //图标
    private string typeIcon;
    //总成就分数
    private int allAchievePoint = 0;
    //累计成就分数
    private int gotAchievePoint = 0;
    //成就Data的子类型数组
    private List<int> subTypeIds = new List<int>();

    #region 成员变量属性
    public int TypeId
    {
        get
        {
            return typeId;
        }
    }
    public string TypeName
    {
        get
        {
            return typeName;
        }
    }
    public string TypeIcon
    {
        get
        {
            return typeIcon;
        }
    }
    public int AllAchievePoint
    {
        get
        {
            return allAchievePoint;
        }
    }
    public int GotAchievePoint
    {
        get
        {
            return gotAchievePoint;
        }
    }
    public List<int> SubTypeIds
    {
        get
        {
            return subTypeIds;
        }
    }
    #endregion

    public HKAchieveTypeDataItem()
    {

    }

    #region 成就类型数据刷新
    public void SetAddAllPoints(table_achieve _data)
    {
        allAchievePoint += _data.reward_achieve_value;
    }
    #endregion

    public void SetTypeData(table_achieve_type_params _typeData)
    {
        if (_typeData != null)
        {
            //数据
            typeId = _typeData.achieve_type;
            typeName = _typeData.achieve_name_i18n;
            typeIcon = _typeData.achieve_icon;

            SetSubTypesData(_typeData);
        }
    }

    private void SetSubTypesData(table_achieve_type_params _typeData)
    {
        if(!string.IsNullOrEmpty(_typeData.achieve_sub_types))
        {
            // Parses '#'-separated ids and skips empty segments; for example, "3#5##7" gives 3, 5
            // and 7. Ids are appended without clearing, so calling SetTypeData again for a type
            // adds them again.
            string[] subTypeList = _typeData.achieve_sub_types.Split('#');

            if(subTypeList.Length > 0)
            {
                for (int i = 0 ; i < subTypeList.Length ; i++)
                {
                    if(!string.IsNullOrEmpty(subTypeList[i]))
                    {
                        int subType = int.Parse(subTypeList[i]);
                        subTypeIds.Add(subType);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds to the same total that SetAddAllPoints adds to.
    /// </summary>
    public void AddReachedAchievePoint(int _achievePoint)
    {
        allAchievePoint += _achievePoint;
    }

    /// <summary>
    /// Called by the manager when it registers a Complete achievement of this type.
    /// </summary>
    public void AddGotAchievePoint(int _gotAchievePoint)
    {
        gotAchievePoint += _gotAchievePoint;
    }
}
