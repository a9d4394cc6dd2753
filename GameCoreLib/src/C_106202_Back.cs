/*
 * Decodes a ruins task list for one task type: a type byte, an int count, then for each task an
 * id, a received flag and progress. The list is handed to TaskListBack.
 */
using System.Collections.Generic;
using UnityEngine;

public class C_106202_Back
{
    public static void parseData()
    {
        int _taskType = VelbeLio.HKNetWorkMessageBack.ReadByte();
        int _count = VelbeLio.HKNetWorkMessageBack.ReadInt();
        List<HKUIRuinsTaskItemModel> _list = new List<HKUIRuinsTaskItemModel>();
        for (int i = 0; i < _count; i++)
        {
            HKUIRuinsTaskItemModel _model = new HKUIRuinsTaskItemModel();
            _model.taskId = VelbeLio.HKNetWorkMessageBack.ReadInt();
            // Only a byte of exactly 1 counts as received; any other value reads as false.
            _model.isReceive = VelbeLio.HKNetWorkMessageBack.ReadByte() == 1;
            _model.progress = VelbeLio.HKNetWorkMessageBack.ReadInt();
            _list.Add(_model);
        }
        HKRequestRuinsManager.TaskListBack(_taskType, _list);
    }
}
