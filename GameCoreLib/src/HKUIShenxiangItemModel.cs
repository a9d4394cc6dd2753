/*
 * Holds the remaining statue and collection counts for one statue type, with a config row looked
 * up by that type and cached until the type changes.
 */
using UnityEngine;

public class HKUIShenxiangItemModel
{
    public HKKuafuzhanDefine.ShenxiangType type;
    public int lastShenxiangNum;
    public int lastCollectionNum;

    private table_bjzc_shenxiang_config data;
    public table_bjzc_shenxiang_config Data
    {
        get
        {
            if (null == data || data.type != (int)type)
            {
                data = DataBaseManager<HKbjzcShenxiangConfigDataManager, table_bjzc_shenxiang_config>.GetInstance().GetDataByType(type);
            }
            return data;
        }
    }
}
