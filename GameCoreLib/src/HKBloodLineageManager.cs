/*
 * Loads the blood lineage table and turns each row into lookup data for the rest of the game.
 * LoadTableData runs after the base loader fills rawDatas, indexes every row by id, and parses
 * each row twice. The "property_level" text becomes the row's own PropertyDict. Rows are also
 * grouped by b_type and then b_index into the TalentExtraDic held by the HKXuetongDataManager
 * singleton. LoadCompleteEvent then sorts those groups by b_level, so it has to run after all rows
 * are in.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 血统数据管理
/// </summary>
    [DataManager("blood_lineage")]
    public class HKBloodLineageManager : DataBaseManager<HKBloodLineageManager, table_blood_lineage>
    {
        /// <summary>
        /// Keyed by row id. Dictionary.Add in LoadTableData throws if the table holds the same id
        /// twice.
        /// </summary>
        public readonly Dictionary<int, table_blood_lineage> bloodLineageData = new Dictionary<int, table_blood_lineage>();

        public override void LoadTableData(string _tableName, string _typeFullName)
        {
            base.LoadTableData(_tableName, _typeFullName);

            // rawDatas is filled by the base call above, so this loop must come after it.
            for (int i = 0; i < rawDatas.Count; ++i)
            {
                var data = rawDatas[i];
                bloodLineageData.Add(data.id, data);
                ParseTableData(data);
            }
        }

        /// <summary>
        /// 解析表数据
        /// </summary>
        /// <param name="_data"></param>
        private void ParseTableData(table_blood_lineage _data)
        {
            if (_data == null)
            {
                return;
            }

            ParsePropertyData(_data);
            ParseTalentData(_data);
        }

        /// <summary>
        /// 解析天赋类型属性
        /// </summary>
        /// <param name="_data"></param>
        private void ParsePropertyData(table_blood_lineage _data)
        {
            string property_level = _data.property_level;
            if (!string.IsNullOrEmpty(property_level))
            {
                // The format is "id#value" pairs joined by '|'. For example, "3#120|5#40" gives
                // PropertyDict {3:120, 5:40}. Pieces that are empty or do not split into exactly
                // two parts are skipped. A non-numeric part makes int.Parse throw, and a repeated
                // property id throws from Dictionary.Add.
                string[] propertyValueArrays = property_level.Split('|');
                if (propertyValueArrays.Length > 0)
                {
                    for (int i = 0; i < propertyValueArrays.Length; ++i)
                    {
                        string property = propertyValueArrays[i];
                        if (!string.IsNullOrEmpty(property))
                        {
                            string[] vStrArrs = property.Split('#');
                            if (vStrArrs.Length == 2)
                            {
                                _data.PropertyDict.Add(int.Parse(vStrArrs[0]), int.Parse(vStrArrs[1]));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 解析血统天赋额外属性技能数据
        /// </summary>
        /// <param name="_data"></param>
        private void ParseTalentData(table_blood_lineage _data)
        {
            // Builds the two-level path b_type → b_index → list on demand, creating each missing
            // level before the next lookup reads it.
            if (!HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().TalentExtraDic.ContainsKey((HKXuetongDataManager.XuetongBigType)_data.b_type))
            {
                HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().TalentExtraDic[(HKXuetongDataManager.XuetongBigType)_data.b_type] = new Dictionary<int, List<table_blood_lineage>>();
            }

            Dictionary<int, List<table_blood_lineage>> dic = HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().TalentExtraDic[(HKXuetongDataManager.XuetongBigType)_data.b_type];
            if (!dic.ContainsKey(_data.b_index))
            {
                HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().TalentExtraDic[(HKXuetongDataManager.XuetongBigType)_data.b_type][_data.b_index] = new List<table_blood_lineage>();
            }

            List<table_blood_lineage> list = HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().TalentExtraDic[(HKXuetongDataManager.XuetongBigType)_data.b_type][_data.b_index];
            // Every row creates its group, but only rows with a non-empty talent_effect_desc_i18n
            // join the list. A group can therefore exist and be empty.
            if (!string.IsNullOrEmpty(_data.talent_effect_desc_i18n))
            {
                list.Add(_data);
            }
        }

        /// <summary>
        /// 根据血统数据id获取血统数据信息
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public table_blood_lineage GetBloodLineageDataById(int _id)
        {
            // Returns null instead of throwing for an unknown id.
            if (bloodLineageData.ContainsKey(_id))
            {
                return bloodLineageData[_id];
            }
            return null;
        }

        public override void LoadCompleteEvent()
        {
            base.LoadCompleteEvent();
            // Only b_type values 1 to 4 and b_index values 1 to 12 are sorted. Groups outside
            // those ranges keep their table order.
            for (int i = 1; i < 5; i++)
            {
                var _type = (HKXuetongDataManager.XuetongBigType)i;
                if (HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().TalentExtraDic.ContainsKey(_type))
                {
                    Dictionary<int, List<table_blood_lineage>> dic = HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().TalentExtraDic[_type];
                    //list排序，按照数值从小到大排序
                    for (int j = 1; j < 13; j++)
                    {
                        if (dic.ContainsKey(j))
                        {
                            List<table_blood_lineage> list = dic[j];
                            list.Sort(delegate (table_blood_lineage _item01, table_blood_lineage _item02)
                            {
                                // Sorts ascending by b_level, so after loading, the first entry of
                                // each sorted group has its lowest level.
                                return _item01.b_level <= _item02.b_level ? -1 : 1;
                            });

                        }

                    }
                }
            }
        }
    }

[Serializable]
public class table_blood_lineage
{
    public int id;
    public string name;
    public string name_i18n;
    public string b_desc;
    public string b_desc_i18n;
    public int b_type;
    public int b_index;
    public int b_level;
    public string icon;
    public int level_item_id;
    public int level_item_num;
    public string limit_params;
    public string property_level;
    public string talent_effect_type;
    public string talent_effect_param;
    public string talent_effect_name;
    public string talent_effect_name_i18n;
    public int b_level_max;
    public string talent_effect_desc;
    public string talent_effect_desc_i18n;
    public string special_effects;

    /// <summary>
    /// 记录属性的具体数值变化
    /// </summary>
    private Dictionary<int, int> propertyDict = new Dictionary<int, int>();
    /// <summary>
    /// Filled by HKBloodLineageManager.ParsePropertyData with property id → value pairs taken from
    /// property_level.
    /// </summary>
    public Dictionary<int, int> PropertyDict
    { 
        get
        {
            return propertyDict;
        }
        set
        {
            propertyDict = value;
        }
    }

    /// <summary>
    /// 缓存是否到达逢九满级
    /// </summary>
    private bool isReach;
    public bool IsReach
    {
        get
        {
            return isReach;
        }
        set
        {
            isReach = value;
        }
    }
}
