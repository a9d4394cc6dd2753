/*
 * Loads task rows into an id-keyed dictionary in two passes. The first pass converts the numeric
 * type columns to their enum forms, calls SetLocalData and indexes each row. The second pass walks
 * each row's local_next_ids and writes that row's id as premise_task_id on every listed task that
 * is present in the dictionary. The second pass needs the full index from the first, because a
 * successor can appear later in the table.
 */
using System.Collections.Generic;

[DataManager("task", null)]
public class HKTaskDataManager : DataBaseManager<HKTaskDataManager, table_task>
{
    ///任务类型
    public static int m_bianShenWithTask = 10001; //变身卡

    public static int m_autoFightWithTask = 1005; //自动战斗卡

    public static int m_popupRecharge = 2015; //弹出充值卡面板

    public Dictionary<int, table_task> taskDataDic = new Dictionary<int, table_task>();

    public delegate void LoadTaskDataFinishHandle();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_task _task = rawDatas[i];
            _task.local_target_type = (HKTaskDefine.HKTargetType) _task.target_type;
            _task.local_task_type = (HKTaskDefine.HKTaskType) _task.task_type;
            _task.SetLocalData();
            // Ids must be unique, because Dictionary.Add throws on a repeated key.
            taskDataDic.Add(_task.id, _task);
        }

        //遍历一遍设置前置任务
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_task _currentTask = rawDatas[i];
            for (int j = 0; j < _currentTask.local_next_ids.Count; j++)
            {
                if (taskDataDic.ContainsKey(_currentTask.local_next_ids[j]))
                {
                    table_task _task = taskDataDic[_currentTask.local_next_ids[j]];
                    if (_task != null)
                    {
                        // If two rows list the same successor, the row that comes later in the
                        // table sets the final premise_task_id.
                        _task.premise_task_id = _currentTask.id;
                    }
                }
            }
        }
        
        SortTaskDic();
    }

    public void SortTaskDic()
    {

    }

    public table_task GetDataById(int _id)
    {
        // Scans the dictionary entry by entry instead of using a keyed lookup; a miss is logged
        // and returns null.
        foreach (var kv in taskDataDic)
        {
            if (kv.Key == _id)
            {
                return kv.Value;
            }
        }

        HKDebug.LogOrange("没有找到任务数据id = " + _id, "HKDEBUG");
        return null;
    }

    public void ClearNetData()
    {
    }
}
