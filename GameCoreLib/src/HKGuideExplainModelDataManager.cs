/*
 * Copies guide explain rows into a private list after the base loader runs, then exposes that list
 * and a linear search by id.
 */
using System.Collections.Generic;

[DataManager("guide_explain", null)]
public class HKGuideExplainModelDataManager : DataBaseManager<HKGuideExplainModelDataManager, table_guide_explain>
{
    private List<table_guide_explain> m_guideExplainModelList = new List<table_guide_explain>();
    
    /// <summary>
    /// Returns the internal list itself, so changes a caller makes affect later lookups.
    /// </summary>
    public List<table_guide_explain> GetGuidExpModelList()
    {
        return this.m_guideExplainModelList;
    }

    /// <summary>
    /// 加载数据文件，进行处理
    /// </summary>
    /// <param name="_tableName">表名称</param>
    /// <param name="_typeFullName">表数据类型</param>
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        // Every row is appended, nulls and duplicates included.
        foreach (table_guide_explain current in this.rawDatas)
        {
            this.m_guideExplainModelList.Add(current);
        }
    }

    /// <summary>
    /// Returns the first row with a matching id, or null; a null entry reached before a match would
    /// throw on .id.
    /// </summary>
    public table_guide_explain GeTableGuideExplainModel(int _id)
    {
        table_guide_explain retModel = null;
        
        for (int i = 0; i < m_guideExplainModelList.Count; i++)
        {
            retModel = m_guideExplainModelList[i];
            if(retModel.id == _id)
            {
                return retModel;
            }
        }

        return null;
    }
}
