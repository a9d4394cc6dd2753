using LitJson;
using System.Collections.Generic;

/// <summary>
/// 道具套装
/// </summary>
public class HKItemSuitDataBaseManager : DataBaseManager<HKItemSuitDataBaseManager, table_item_suit>
{
    /// <summary>
    /// 数据
    /// </summary>
    public Dictionary<int, table_item_suit> Datas = new Dictionary<int, table_item_suit>();

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="_tableName"></param>
    /// <param name="_typeFullName"></param>
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        // Null rows are skipped, so one empty entry does not stop the remaining rows from loading.
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_item_suit temp = rawDatas[i];
            if (temp == null)
            {
                continue;
            }
            
            // On a duplicate id the first row wins and later rows with that id are dropped without
            // notice.
            if (!Datas.ContainsKey(temp.id))
            {
                Datas.Add(temp.id, temp);
            }
        }
    }

    /// <summary>
    /// 获取道具套装表
    /// </summary>
    /// <param name="_id">套装id，对应table_crew表中的suit_id，table_crew根据该字段来查找套装表</param>
    /// <returns></returns>
    public table_item_suit GetSuitTable(int _id)
    {
        table_item_suit tempSuit = null;
        // Returns null for an unknown id, so callers must check before reading suit fields.
        if (Datas.TryGetValue(_id, out tempSuit))
        {
            return tempSuit;
        }

        return null;
    }
}


[System.Serializable]
public class table_item_suit : HKDataModelInterface
{
    /// <summary>
    /// 套装表id  table_crew扩展该字段来查找
    /// </summary>
    public int id;
    /// <summary>
    /// 套装属性名称  策划填
    /// </summary>
    public string suit_name;
    /// <summary>
    /// 套装国际化属性名称
    /// </summary>
    public string suit_name_i18n;
    /// <summary>
    /// 套装一所加成的属性
    /// </summary>
    public int add_pro_id_one;
    /// <summary>
    /// 1个套装激活的数量  策划填
    /// </summary>
    public int pro_act_num_one;
    /// <summary>
    /// 2个套装激活的属性 策划填
    /// </summary>
    public int add_pro_id_two;
    /// <summary>
    /// 2个套装激活的数量 策划填
    /// </summary>
    public int pro_act_num_two;
    /// <summary>
    /// 3个套装激活的属性 策划填
    /// </summary>
    public int add_pro_id_three;
    /// <summary>
    /// 3个套装激活的数量
    /// </summary>
    public int pro_act_num_three;
    /// <summary>
    /// 4个套装激活的属性 策划填
    /// </summary>
    public int add_pro_id_four;
    /// <summary>
    /// 4个套装激活的数量
    /// </summary>
    public int pro_act_num_four;
    /// <summary>
    /// Returns false for every field name and value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
