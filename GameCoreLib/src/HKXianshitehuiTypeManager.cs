/*
 * Indexes xianshitehui_type rows by id after the table loads and returns them either as a fresh
 * list or one at a time by id.
 */
using System.Collections.Generic;
using System.Linq;

[DataManager("xianshitehui_type", (string) null)]
public class HKXianshitehuiTypeManager : DataBaseManager<HKXianshitehuiTypeManager, table_xianshitehui_type>
{
    private readonly Dictionary<int, table_xianshitehui_type> datas = new Dictionary<int, table_xianshitehui_type>();

    /// <summary>
    /// Returns null rather than an empty list when no rows are loaded, so callers must check for
    /// null.
    /// </summary>
    public List<table_xianshitehui_type> GetXianshitehuiTypeAll()
    {
        if (this.datas.Count > 0)
        {
            return this.datas.Values.ToList<table_xianshitehui_type>();
        }
        return null;
    }

    /// <summary>
    /// Returns null for an unknown id.
    /// </summary>
    public table_xianshitehui_type GetXianshitehuiTypeTableById(int id)
    {
        if (this.datas.ContainsKey(id))
        {
            return this.datas[id];
        }
        return null;
    }

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_xianshitehui_type type = this.rawDatas[i];
            // A repeated id makes Dictionary.Add throw.
            this.datas.Add(type.id, type);
        }
    }
}
