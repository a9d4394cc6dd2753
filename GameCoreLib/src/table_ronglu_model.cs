/*
 * Holds one ronglu_model table row plus values derived at runtime: a held count, a use count, and
 * two odds dictionaries that the manager fills from stage_odds and gold_odds.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class table_ronglu_model : HKDataModelInterface
{
    public int id;
    public int ronglu_type;
    public int item_model_id;
    public int item_model_stage;
    public int random_goods_id;
    public int lianzhi_item_id;
    public int lianzhi_item_num;
    public int vip_lock_level;
    public int vip_lock_item_id;
    public int vip_lock_item_num;
    public string stage_odds;
    public string gold_odds;

    private int hasNum;
    /// <summary>
    /// Written by RongLuModelManager.GetDatasByType each time it runs, so it reflects the last
    /// query.
    /// </summary>
    public int HasNum 
    {
        get
        {
            return hasNum;
        }
        set
        {
            hasNum = value;
        }
    }

    private int useNum;
    public int UseNum
    {
        get
        {
            return useNum;
        }
        set
        {
            useNum = value;
        }
    }

    /// <summary>
    /// Filled by ParamInfo, which clears it first; the setter replaces the whole dictionary.
    /// </summary>
    private Dictionary<int, int> chengGongLv = new Dictionary<int, int>();
    /// <summary>
    /// 道具Id进阶材料对应的成功率
    /// </summary>
    public Dictionary<int, int> ChengGongLv
    {
        get
        {
            return chengGongLv;
        }
        set
        {
            chengGongLv = value;
        }
    }

    /// <summary>
    /// Filled from gold_odds by ParamGold.
    /// </summary>
    private Dictionary<int, int> goldGongLv = new Dictionary<int, int>();
    /// <summary>
    /// 道具Id进阶材料对应的成功率
    /// </summary>
    public Dictionary<int, int> GoldGongLv
    {
        get
        {
            return goldGongLv;
        }
        set
        {
            goldGongLv = value;
        }
    }

    /// <summary>
    /// Returns false for every field name and value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
