using System.Collections.Generic;

/// <summary>
/// 佣兵模型表: one row per mercenary (mercen_id) and star (grade).
/// </summary>
[DataManager("mercen_model")]
public class HKMercenModelManager : DataBaseManager<HKMercenModelManager, table_mercen_model>
{
    /// <summary>
    /// mercen_id -> star -> row.
    /// </summary>
    private readonly Dictionary<int, Dictionary<int, table_mercen_model>> mercenModels = new Dictionary<int, Dictionary<int, table_mercen_model>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        mercenModels.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_mercen_model data = rawDatas[i];
            if (null == data)
            {
                continue;
            }
            Dictionary<int, table_mercen_model> stars;
            if (!mercenModels.TryGetValue(data.mercen_id, out stars))
            {
                stars = new Dictionary<int, table_mercen_model>();
                mercenModels.Add(data.mercen_id, stars);
            }
            // For a repeated mercenary and star the first row wins.
            if (!stars.ContainsKey(data.grade))
            {
                stars.Add(data.grade, data);
            }
        }
    }

    /// <summary>
    /// The row of mercenary _mercenId at star _star; null when there is none.
    /// </summary>
    public table_mercen_model GetMercenSpellModel(int _mercenId, int _star = 0)
    {
        Dictionary<int, table_mercen_model> stars;
        table_mercen_model data;
        if (mercenModels.TryGetValue(_mercenId, out stars) && stars.TryGetValue(_star, out data))
        {
            return data;
        }
        return null;
    }

    /// <summary>
    /// The grades (stars) the rows name, each once.
    /// </summary>
    public List<int> GetGrades()
    {
        List<int> grades = new List<int>();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            if (null != rawDatas[i] && !grades.Contains(rawDatas[i].grade))
            {
                grades.Add(rawDatas[i].grade);
            }
        }
        return grades;
    }

    /// <summary>
    /// Every mercenary at star 0, in table order.
    /// </summary>
    public List<table_mercen_model> GetMercenStar0s()
    {
        List<table_mercen_model> star0s = new List<table_mercen_model>();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            if (null != rawDatas[i] && rawDatas[i].grade == 0)
            {
                star0s.Add(rawDatas[i]);
            }
        }
        return star0s;
    }
}
