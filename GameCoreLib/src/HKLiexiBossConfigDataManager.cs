/*
 * Loads the liexi_boss_config table and answers lookups by id, by scene and by rift type.
 * LoadTableData lets the base loader fill rawDatas and then builds an id index, so GetDataById
 * only finds rows after loading. The scene and type lookups scan rawDatas in table order.
 * GetOpenDatas narrows the type list through HKRiftDefine.GetRiftBossState.
 */
using System.Collections.Generic;

/// <summary>
/// 裂隙Boss配置
/// </summary>
[DataManager("liexi_boss_config")]
public class HKLiexiBossConfigDataManager : DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>
{
    private Dictionary<int, table_liexi_boss_config> idDic = new Dictionary<int, table_liexi_boss_config>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            // A later row with a repeated id overwrites the earlier one in the index, while the
            // scans still see both rows.
            idDic[rawDatas[i].id] = rawDatas[i];
        }
    }

    /// <summary>
    /// 没有这个Boss返回null
    /// </summary>
    public table_liexi_boss_config GetDataById(int _id)
    {
        table_liexi_boss_config data;
        idDic.TryGetValue(_id, out data);
        return data;
    }

    /// <summary>
    /// 这个场景的Boss，没有返回null
    /// </summary>
    public table_liexi_boss_config GetDataBySceneId(int _sceneId)
    {
        for (int i = 0; i < rawDatas.Count; i++)
        {
            if (rawDatas[i].scene_id == _sceneId)
            {
                // Only the first row with a matching scene_id is returned.
                return rawDatas[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 某类裂隙的全部Boss，按表中顺序
    /// </summary>
    public List<table_liexi_boss_config> GetDataListByType(HKRiftDefine.RiftType _type)
    {
        var list = new List<table_liexi_boss_config>();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            if (rawDatas[i].type == (int)_type)
            {
                list.Add(rawDatas[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// 某类裂隙中英雄等级已达到开启等级(level_limit)的Boss
    /// </summary>
    public List<table_liexi_boss_config> GetOpenDatas(HKRiftDefine.RiftType _type)
    {
        var list = GetDataListByType(_type);
        // RemoveAll works on the fresh list from GetDataListByType, so rawDatas itself is left
        // unchanged.
        list.RemoveAll(data => HKRiftDefine.GetRiftBossState(data) == HKRiftDefine.RiftBossState.noOpen);
        return list;
    }
}
