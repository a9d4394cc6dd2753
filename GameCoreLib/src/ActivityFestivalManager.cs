/*
 * Builds an id-keyed lookup of festival activity rows on top of the base table loader and hands
 * the rows out as a list. LoadTableData runs the base load first, which fills rawDatas, and then
 * copies each row into Datas.
 */
using System.Collections.Generic;
using System.Linq;

[DataManager("activity_festival")]
public class ActivityFestivalManager : DataBaseManager<ActivityFestivalManager, table_activity_festival>
{
    public Dictionary<int, table_activity_festival> Datas = new Dictionary<int, table_activity_festival>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var data = rawDatas[i];
            // A repeated id keeps the first row read. Later rows with the same id are dropped
            // without an error.
            if (!this.Datas.ContainsKey(data.id))
            {
                this.Datas.Add(data.id, data);
            }
        }
    }

    public List<table_activity_festival> GetAllData()
    {
        // Builds a new list on each call, so callers can change the result without touching Datas.
        return Datas.Values.ToList();
    }
}

/// <summary>
/// 表格描述:节日活动
/// 数据来源:表格导出generate
/// </summary>
[System.Serializable]
public class table_activity_festival : HKDataModelInterface
{
    /// <summary>
    /// id(服务器数据表)
    /// 表格原始列名:id
    /// </summary>
    public int id;
    

    /// <summary>
    ///重写CompatibleLocalFiled并映射Inspector视图显示字段和批量导出字段
    ///csv数据表格字段与Inpspector面板显示字段进行兼容检查，针对性的显示和导出有效数据	
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
	{
		return false;
	}
}
