/*
 * Lazily creates one shared manager per type and fills rawDatas with every row of a named table.
 * On Android and iOS players the rows come from JSON. When Main.IsLoadLocalJsonData() is true it
 * uses a Resources text asset, otherwise the exported file under the local table path if that file
 * exists, and otherwise the Resources asset. The JSON has its "RECORDS" key renamed to "target"
 * before JsonUtility parses it into HKSerialization<TableType>. On other platforms the rows come
 * from a SQL select through AppDBSqlComponent's database adapter, and LoadCompleteEvent and
 * LocalConfigInit are empty hooks for subclasses.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using XLua;
using System.Diagnostics;
using System.Text;
using System.IO;
using CatLib;
using GameCoreLib;
using TelsaNex;

/// <summary>
/// 数据库所有表的管理者接口
/// </summary>
public abstract partial class DataBaseManager<ManagerType, TableType> : IDataManager
where ManagerType : class, new()
{
    /// <summary>
    /// 所有数据的管理者需要声明为静态数据提供访问，并不让外部使用new关键字的方式进行实例化
    /// </summary>
    /// <returns></returns>
    public static ManagerType GetInstance()
    {
        // The instance is created on the first call, with no locking, so calls from several
        // threads could each create one.
        if (null == instance)
        {
            instance = new ManagerType();
        }
        return instance;
    }

    /// <summary>
    /// Static in a generic class, so each ManagerType/TableType pair has its own field and its own
    /// instance.
    /// </summary>
    protected static ManagerType instance;//具体的数据管理者的实例都在这里存储

    /// <summary>
    /// 加载表格数据
    /// </summary>
    /// <param name="_tableName"></param>
    /// <param name="_typeFullName"></param>
    public virtual void LoadTableData(string _tableName, string _typeFullName)
    {
        // Empty names return at once and leave rawDatas as it was, which is either earlier data or
        // the empty list.
        if (string.IsNullOrEmpty(_tableName) || string.IsNullOrEmpty(_typeFullName))
        {
            return;
        }

        Stopwatch watch = new Stopwatch();
        watch.Start();

        if (Application.platform == RuntimePlatform.Android
            || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            StringBuilder sb = new StringBuilder();
            // For table "hero" this builds "<LocalTablePath>/Export/hero.json".
            sb.AppendFormat("{0}{1}{2}", HKSingletonInst<HKResouseCheckWindowData>.GetInstance().LocalTablePath + "/Export/", _tableName, ".json");
            // The local JSON flag is checked first, so an exported file is ignored while the flag
            // is set.
            if(Main.IsLoadLocalJsonData())
            {
                //替换字符串
                TextAsset t = Resources.Load("Table/" + _tableName) as TextAsset;
                if (null != t)
                {
                    // Renaming RECORDS to target lets JsonUtility fill HKSerialization's list. The
                    // second replace turns the JSON text \\n, which would decode to a literal
                    // backslash-n, into \n, which decodes to a real newline.
                    string js = t.text.Replace("RECORDS", "target").Replace("\\\\n", "\\n");
                    var val = JsonUtility.FromJson<HKSerialization<TableType>>(js).ToList();
                    if (val != null)
                        rawDatas = val;
                }
            }
            else if (File.Exists(sb.ToString()))
            {
                // An empty file leaves rawDatas unchanged.
                var file = File.ReadAllText(sb.ToString());
                if (!string.IsNullOrEmpty(file))
                {
                    //替换字符串
                    var js = file.Replace("RECORDS", "target").Replace("\\\\n", "\\n");
                    var val = JsonUtility.FromJson<HKSerialization<TableType>>(js).ToList();
                    if (val != null)
                        rawDatas = val;
                }
            }
            
            else
            {
                TextAsset t = Resources.Load("Table/" + _tableName) as TextAsset;
                if (null != t)
                {
                    string js = t.text.Replace("RECORDS", "target").Replace("\\\\n", "\\n");
                    var val = JsonUtility.FromJson<HKSerialization<TableType>>(js).ToList();
                    if (val != null)
                        rawDatas = val;
                }
            }

        }
        else if(Application.isPlaying)
        {
            // While playing on other platforms, the query goes through the adapter of the
            // component on the main scene and reads the whole table.
            rawDatas = App.Make<MainScene>().GetComponent<AppDBSqlComponent>().databaseAdapter.GetDatas<TableType>(string.Format("select * from {0}", _tableName));
        }
        else
        {
            // Outside play mode there is no scene component to ask, so a new one is initialized
            // just for this query.
            AppDBSqlComponent appDBSqlComponent = new AppDBSqlComponent();
            appDBSqlComponent.Init();
            rawDatas = appDBSqlComponent.databaseAdapter.GetDatas<TableType>(string.Format("select * from {0}", _tableName));
        }
            
    }

    /// <summary>
    /// Each successful load replaces this list outright rather than appending to it.
    /// </summary>
    protected List<TableType> rawDatas = new List<TableType>();//所有的表的数据都存在这个集合中

    /// <summary>
    /// 所有表加载数据成功后，调用
    /// </summary>
    public virtual void LoadCompleteEvent()
    {

    }

    /// <summary>
    /// 配置文件数据加载成功后，在这里初始话配置数据
    /// </summary>
    public virtual void LocalConfigInit()
    {

    }

}
