/*
 * Keys instance_config rows by id and looks them up, logging misses. It also reads and writes a
 * per-hero first-clear marker through the config service.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
[DataManager("instance_config")]
public partial class HKInstanceConfigManager : DataBaseManager<HKInstanceConfigManager,table_instance_config>
{
    private readonly Dictionary<int, table_instance_config> m_instanceConfigDataDic = new Dictionary<int, table_instance_config>();
    
    public delegate void LoadFinishHandle();

    public void ReLoadAllData()
    {
    }

    public override void LoadTableData(string _tableName,string _typeFullName)
    {
        base.LoadTableData(_tableName,_typeFullName);


        for (var i = 0; i < this.rawDatas.Count; i++)
        {
            var temp = this.rawDatas[i];
            // When ids repeat, the first row with an id is kept and later ones are skipped, not
            // thrown on.
            if (!this.m_instanceConfigDataDic.ContainsKey(temp.id))
            {
                this.m_instanceConfigDataDic.Add(temp.id, temp);
            }
        }
    }

    public table_instance_config GetDataById(int _id)
    {
        table_instance_config temp;
        if (this.m_instanceConfigDataDic.TryGetValue(_id, out temp))
        {
            return temp;
        }
        HKDebug.Log("not find data id = " + _id);
        return null;
    }

    public int GetFirstPassReward(int _instanceConfigId)
    {
		// The key joins the hero id and the config id with no separator: hero id 12 and config id
		// 345 give "12345". The default is 0.
		return CatLib.App.Make<ElnoDex.IConfigManager>().Get<int>($"{HKSpriteManager.heroId}{_instanceConfigId.ToString()}",0);
    }

    public void SetFirstPassReward(int _instanceConfigId)
    {
        // The stored value is the config id itself, so after this call GetFirstPassReward returns
        // that id instead of 0.
        CatLib.App.Make<ElnoDex.IConfigManager>().Set($"{HKSpriteManager.heroId}{_instanceConfigId.ToString()}",
            _instanceConfigId);
    }
}
