/*
 * Keeps the chat expression rows in a list and hands that same list out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 获取聊天表情列表
/// </summary>
[DataManager("chat_expression")]
public class HKChatExpressionManager : DataBaseManager<HKChatExpressionManager, table_chat_expression>
{
    List<table_chat_expression> datas = new List<table_chat_expression>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        for (int i = 0; i < rawDatas.Count; i++)
        {
            var _rawData = rawDatas[i];
            // Contains compares by reference here, because table_chat_expression overrides no
            // equality, so only the identical object is skipped. A null row would be added once.
            if(!datas.Contains(_rawData))
                datas.Add(_rawData);
        }
    }

    public List<table_chat_expression> GetChatExpressionList()
    {
        return datas;
    }
}
