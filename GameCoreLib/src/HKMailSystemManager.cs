/*
 * Loads mail template rows and indexes them by id for GetDataById. During the load, each row is
 * also passed to AnalysisData.
 */
using System;
using System.Collections.Generic;

[DataManagerAttribute("mail_system")]
public class HKMailSystemManager : DataBaseManager<HKMailSystemManager, table_mail_system>
{
    #region Dictionary
    public readonly Dictionary<int, table_mail_system> lightData = new Dictionary<int, table_mail_system>();
    #endregion

    #region Interface

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (var i = 0; i < rawDatas.Count; i++)
        {
            var tempModle = rawDatas[i];
            // Add throws on a duplicate id, which stops the load partway.
            lightData.Add(tempModle.id, tempModle);
            AnalysisData(tempModle);
        }
    }

    public void AnalysisData(table_mail_system _rewardModel)
    {
    }

    public table_mail_system GetDataById(int _id)
    {
        table_mail_system result;
        // TryGetValue leaves result null when the id is missing, so the method returns null in
        // that case.
        lightData.TryGetValue(_id, out result);
        return result;
    }
    #endregion

}

[Serializable]
public class table_mail_system : HKDataModelInterface
{
    public int id;
    public string module_desc;
    public string module_desc_i18n;
    public string mail_title;
    public string mail_title_i18n;
    public string mail_text;
    public string mail_text_i18n;


    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
