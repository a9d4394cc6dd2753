/*
 * Loads tip_msg rows and turns each into an HKTipsMsg holding the id, the localized value_i18n
 * text and the priority, keyed by id; getTipMsg then reads from that dictionary and gives null
 * when the id is missing.
 */
using System.Collections.Generic;

[DataManager("tip_msg", null)]
public class HKTipMsgDataManager : DataBaseManager<HKTipMsgDataManager, table_tip_msg>
{
    /// <summary>
    /// 弹出的信息
    /// </summary>
    public Dictionary<int, HKTipsMsg> tipmsgModels = new Dictionary<int, HKTipsMsg>();
    /// <summary>
    /// 表格数据
    /// </summary>
    /// <param name="_tableName"></param>
    /// <param name="_typeFullName"></param>
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++ )
        {
            table_tip_msg rawData = rawDatas[i];
            // A repeated id keeps the first row; later rows with that id are skipped.
            if (!tipmsgModels.ContainsKey(rawData.id))
            {
                HKTipsMsg tempValue = new HKTipsMsg();
                tempValue.key = rawData.id;
                // The value_i18n column, not value, becomes the shown text.
                tempValue.value = rawData.value_i18n;
                tempValue.priority = rawData.priority;
                tipmsgModels.Add(rawData.id, tempValue);
            }
        }
    }

    /// <summary>
    /// 数据模型中获得数据
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public HKTipsMsg getTipMsg(int _id)
    {
        HKTipsMsg tempValue = null;
        if (tipmsgModels.TryGetValue(_id,out tempValue))
        {

        }
        return tempValue;
    }
}
