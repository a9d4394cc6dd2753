/*
 * Indexes title_name_data rows by id after the base load, skipping null rows and keeping the first
 * row for a repeated id. GetTitleModelById reads that index, and GetTitleAddProStrById builds a
 * color-tagged bonus text from the title's PropertiesDict. ClearData only forwards to the
 * HKTitleNetDataManager singleton and leaves this table index untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[DataManager("title_name_data", null)]
public class HKTitleDataManager : DataBaseManager<HKTitleDataManager,table_title_name_data>
{
    public Dictionary<int, table_title_name_data> Datas = new Dictionary<int, table_title_name_data>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_title_name_data rawData = rawDatas[i];
            if (rawData == null)
            {
                continue;
            }

            if (!Datas.ContainsKey(rawData.id))
            {
                // PauseProperty has an empty body, so rows are stored exactly as read.
                PauseProperty(ref rawData);
                Datas.Add(rawData.id,rawData);
            }
            
        }

    }

    public void PauseProperty(ref table_title_name_data _model)
    {
    }
    /// <summary>
    /// 根据id 获取称号数据
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public table_title_name_data GetTitleModelById(int _id)
    {
        // Ids 0 and -1 return null without logging; any other id that is not found logs an error
        // before returning null.
        if (_id==0||_id==-1)
        {
            return null;
        }
        if (Datas.ContainsKey(_id))
        {
            return Datas[_id];
        }

        HKDebug.Error("没有找到称号：" + _id,"HKDEBUG");
        return null;
    }

    public string GetTitleAddProStrById(int _id)
    {
        string outString = string.Empty;

        var model = GetTitleModelById(_id);
        if (model == null)
        {
            return outString;
        }
        Dictionary<int, int> keyValuePairs = model.PropertiesDict;
        var allKeys = keyValuePairs.Keys.ToArray();
        for (int i = 0; i < allKeys.Length; i++)
        {
            string des = HKSpriteDefine.GetDesByPropertyType(allKeys[i]);
            int value = keyValuePairs[allKeys[i]];

            // A description containing Translate_114 has that text replaced with a percent bonus,
            // e.g. value 5 gives "加成 [28e299]+5%[-]"; any other description gets the value
            // appended without a percent sign.
            if (des.Contains(HKI18NDefine.Translate_114))
            {
                des = des.Replace(HKI18NDefine.Translate_114,"加成 [28e299]+"+value+"%[-]");
            }
            else
            {
                des = des + " [28e299]+" + value + "[-]";
            }
            
            // Each entry is prefixed with a space, so a non-empty result always begins with a
            // space.
            outString = string.Format("{0} {1}",outString,des);

        }

        return outString;
    }

    //清空所有数据
    public void ClearData()
    {
        HKDebug.Log("称号数据清除","g","HKDEBUG");
        HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance().ClearData();
    }

}
