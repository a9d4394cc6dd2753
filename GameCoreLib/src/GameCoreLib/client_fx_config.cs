/*
 * Maps each item id to its effect_bind string from the client_fx_config table and, on request,
 * splits that string on '#' into an array of effect names. The split result is cached per item id,
 * so each id is parsed at most once after a successful lookup. LoadTableData must run first, or
 * every query returns null.
 */
using System;
using System.Collections.Generic;
using RadicalFramework;




namespace GameCoreLib
{
    /// <summary>
    /// 动态道具挂载效果表
    /// </summary>
    [DataManager("client_fx_config")]
    public class HKCleintFXConfigManager : DataBaseManager<HKCleintFXConfigManager, table_client_fx_config>
    {
        readonly Dictionary<int, string[]> BindEffectChacheDict = new DefaultDictionary<int, string[]>();
        readonly Dictionary<int, string> BindEffect = new DefaultDictionary<int, string>();
        public override void LoadTableData(string _tableName, string _typeFullName)
        {
            base.LoadTableData(_tableName, _typeFullName);
            for (int i = 0; i < rawDatas.Count; i++)
            {
                table_client_fx_config item = rawDatas[i];
                // Null rows are skipped, and for a repeated item id only the first effect_bind is
                // kept.
                if(item == null)
                {
                    continue;
                }
                if (!BindEffect.ContainsKey(item.item_id))
                {
                    BindEffect.Add(item.item_id, item.effect_bind);
                }
            }
        }
        public string[] GetEffectBind(int _itemId)
        {
            // Returns the cached array itself, so callers share it and a change to its elements
            // alters what later calls return.
            if (BindEffectChacheDict.ContainsKey(_itemId))
            {
                return BindEffectChacheDict[_itemId];
            }

            string another = null;
            if (BindEffect.ContainsKey(_itemId))
            {
                another = BindEffect[_itemId];
                // A missing id or an empty effect_bind returns null and is not cached.
                if(!string.IsNullOrEmpty(another))
                {
                    // Split always yields at least one element, so "fx_a#fx_b" becomes two entries
                    // and a string with no '#' becomes one entry.
                    string[] results = another.Split('#');
                    if (results.Length > 0)
                    {
                        string[] adds = new string[results.Length];
                        for (int i = 0; i < results.Length; i++)
                        {
                            string item = results[i];
                            adds[i] = item;
                        }
                        BindEffectChacheDict.Add(_itemId, adds);

                        return adds;
                    }

                }
            }

            return null;      
        }
    }

    /// <summary>
    ///动态道具挂载效果表
    /// </summary>
    [Serializable]
    public class table_client_fx_config
    {
        /// <summary>
        /// 道具ID
        /// </summary>
        public int item_id;
        /// <summary>
        /// 沉浸挂载特效
        /// </summary>
        public string effect_bind;
    }
}
