/*
 * Indexes the monster model table by id once the base loader has filled rawDatas, and raises
 * onLoadMonsterDataFinish after the base completion event. Turned-level lookups are forwarded to
 * the turned-level table manager rather than stored here.
 */
using System.Collections.Generic;

/// <summary>
/// 怪物模型表：怪物的基础数据（按id找），以及变身等级数据（转给变身等级表）
/// </summary>
[DataManager("monster_model")]
public class HKSpriteBaseModelManager : DataBaseManager<HKSpriteBaseModelManager, table_monster_model>
{
    /// <summary>
    /// 怪物数据加载完成的回调
    /// </summary>
    public delegate void LoadMonsterDataFinishHandle();

    public LoadMonsterDataFinishHandle onLoadMonsterDataFinish;

    private readonly Dictionary<int, table_monster_model> monsterDic = new Dictionary<int, table_monster_model>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        // Clearing lets a reload rebuild the index. Unlike the skill table, a duplicate id keeps
        // the first row and drops later ones.
        monsterDic.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var sd = rawDatas[i];
            if (!monsterDic.ContainsKey(sd.id))
            {
                monsterDic.Add(sd.id, sd);
            }
        }
    }

    public override void LoadCompleteEvent()
    {
        base.LoadCompleteEvent();
        // The handler runs after the base completion logic, and does nothing when no one has
        // subscribed.
        if (onLoadMonsterDataFinish != null)
        {
            onLoadMonsterDataFinish();
        }
    }

    /// <summary>
    /// 怪物模型表的一行，没有返回null
    /// </summary>
    public table_monster_model GetMonsterDataById(int _id)
    {
        table_monster_model data;
        monsterDic.TryGetValue(_id, out data);
        return data;
    }

    /// <summary>
    /// 变身等级表的一行（id 为 形态*1000+等级 之类的编号），没有返回null
    /// </summary>
    public table_turned_level GetTurnedData(int _id)
    {
        // A pure pass-through to HKTableTrunedLevelDataManager; this manager keeps no level rows
        // of its own.
        return DataBaseManager<HKTableTrunedLevelDataManager, table_turned_level>.GetInstance().GetADataById(_id);
    }
}
