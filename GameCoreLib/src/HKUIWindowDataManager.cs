/*
 * Builds a singleton lookup from window type to WindowModel out of the HKUIWindowesPathTable
 * asset. The table is loaded through HKResLoad first, then from Resources as a fallback.
 * getModelByType loads lazily when the dictionary is empty, so callers need not call LoadAllData
 * first. If neither source yields a table, the method returns before clearing, so the existing
 * entries stay and the callback is not invoked.
 */
using GameCoreLib;
using System;
using System.Collections.Generic;
using UnityEngine;
public class HKUIWindowDataManager : HKSingletonMonoBehaviour<HKUIWindowDataManager>
{

    //键值为窗口类型，值为窗口配置数据
    public Dictionary<HKUIDefine.WindowType, WindowModel> Datas = new Dictionary<HKUIDefine.WindowType, WindowModel>();

    public void LoadAllData(Action _onLoad = null)
    {
        if (string.IsNullOrEmpty("DataBaseTables/HKUIWindowesPathTable"))
        {
            HKDebug.Log("窗口数据为空", "g", "HKDEBUG");
            return;
        }
       HKUIWindowesPathTable  table=(HKUIWindowesPathTable)HKResLoad.GetInstance().LoadConfig("HKUIWindowesPathTable");
        if (null == table)
        {
            table=   Resources.Load<HKUIWindowesPathTable>("DataBaseTables/HKUIWindowesPathTable");
        }

        if (null == table)
        {
            HKDebug.Error("找不到窗口数据表", "HKDEBUG");
            return;
        }
        // Clearing only after a table is found makes a reload replace the old entries rather than
        // merge with them.
        Datas.Clear();
        if (null != table && table.Datas.Count > 0)
        {
            for(int i = 0; i < table.Datas.Count; i++)
            {
                WindowModel data = table.Datas[i];
                if (null == data)
                {
                    continue;
                }
                // Duplicate window types keep the first entry in table order; later ones are
                // dropped silently.
                if (!Datas.ContainsKey(data.WindowType))
                {
                    Datas.Add(data.WindowType, data);
                }
            }
        }
        if (null != _onLoad)
        {
            _onLoad();
        }
    }
    public WindowModel getModelByType(HKUIDefine.WindowType _type)
    {
        // If the table yields no entries, the dictionary stays empty and every lookup repeats the
        // load.
        if (Datas.Count == 0)
        {
            LoadAllData();
        }
        if (Datas.ContainsKey(_type))
        {
            return Datas[_type];
        }
        // Unknown types give null, so callers must check the result.
        return null;
    }
}
