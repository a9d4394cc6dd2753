/*
 * Holds the player's rank state for the rank screens: current and max level, a reward flag, two
 * integer counters, and the module lists used by the rank button. It reads the rank table through
 * the HKJueweiNewManager data manager to give the rows sorted by level, the next level's integral
 * and a power value for one row. Progress is not stored here but read from the hero's data each
 * time CurrProcessValue is read. The level-based methods rely on outside code setting CurrLevel
 * first.
 */
using System.Collections.Generic;
using System;
using XLua;
using LitJson;
/// <summary>
/// 軍銜数据管理器
/// </summary>
public class HKPeeragDataManager : HKSingletonMonoBehaviour<HKPeeragDataManager>
{


    private int currLevel;

    public int CurrLevel
    {
        get { return currLevel; }
        set { currLevel = value; }
    }

    /// <summary>
    /// True once the current level is at or past the given one; with CurrLevel 3, levels 1 to 3
    /// give true and 4 gives false.
    /// </summary>
    public bool hasReachPeerag(int _level)
    {
        return CurrLevel >= _level;
    }

    private int currProcessValue;

    public int CurrProcessValue
    {
        // The getter overwrites the field from the hero's currTitleIntegral on every read, so a
        // value assigned through the setter is lost at the next read.
        get
        {
            currProcessValue= HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.currTitleIntegral;
            return currProcessValue;
        }
        set { currProcessValue = value; }
    }
    private bool canReward;

    public bool CanReward
    {
        get { return canReward; }
        set { canReward = value; }
    }



 


    private int jueweiJifen;

    public int JueweiJifen
    {
        get { return jueweiJifen; }
        set { jueweiJifen = value; }
    }

    

    private int jueweiBi;

    public int JueweiBi
    {
        get { return jueweiBi; }
        set { jueweiBi = value; }
    }

    //军衔按钮可访问模块列表 
   public Dictionary<HKModuleDefine.moduleType, HKPeeragModuleItemData> getPeeragModuleDic = new Dictionary<HKModuleDefine.moduleType, HKPeeragModuleItemData>();
   public List<HKPeeragModuleItemData> moduleList = new List<HKPeeragModuleItemData>();
 

 



    //军衔最大等级
    private int maxLevel;

    public int MaxLevel
    {
        get { return maxLevel; }
        set { maxLevel = value; }
    }

    /// <summary>
    /// 获取排序用的军衔数据列
    /// </summary>

    public List<table_juewei_new> GetPeeragListData()
    {
        // Copies every row of the rank table into a new list and sorts it by level, ascending;
        // rows sharing a level keep no set order.
        List<table_juewei_new> sortList = new List<table_juewei_new>();

        foreach (KeyValuePair<int, table_juewei_new> kv in DataBaseManager<HKJueweiNewManager, table_juewei_new>.GetInstance().jueweiNewData)
        {
            sortList.Add(kv.Value);
        }
        sortList.Sort(delegate(table_juewei_new a, table_juewei_new b)
        {
            return a.level.CompareTo(b.level);
        });
        return sortList;
    }
 
    /// <summary>
    /// 距离下一级军衔还需积分
    /// </summary>
    public int Get2NextJueweiNeedJifen()
    {
        // Returns the level_integral of the row for CurrLevel + 1 as it stands, or 0 when no such
        // row exists, as at the top level.
        var next_jueweidata = DataBaseManager<HKJueweiNewManager, table_juewei_new>.GetInstance().GetJueweiNewByLevel(currLevel + 1);
        if (next_jueweidata != null)
        {
            return next_jueweidata.level_integral;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// 是否露出可升级的小红点
    /// </summary>
   public bool hasShowRedDot()
    {
        return canReward;
    }

   /// <summary>
   /// PropertiesList is read as up to two (config id, amount) pairs, and each pair adds amount
   /// times that config's exchange_value; for [5, 100, 7, 20] with exchange values 2 and 0.5 the
   /// result is 200 + 10 = 210, and a pair whose config is not found adds nothing.
   /// </summary>
   public float GetPeeragPower(table_juewei_new _data)
   {
       float result = 0;
       if (_data.PropertiesList.Count >= 2)
       {
          var baseAttri= DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(_data.PropertiesList[0]);
        
           if (baseAttri != null)
           {
               result += _data.PropertiesList[1] * baseAttri.exchange_value *1.0f;
           }
       }
     
       if (_data.PropertiesList.Count >= 4)
       {
           var baseAttri = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(_data.PropertiesList[2]);
           if (baseAttri != null)
           {
               result += _data.PropertiesList[3] * baseAttri.exchange_value*1.0f;
           }
       }

        return result;
   }
}


/// <summary>
/// 军衔按钮可访问模块数据
/// </summary>
public class HKPeeragModuleItemData
{
   public string moduleName;
   public int timesCount;
   public HKPeeragModuleItemData(string _moduleName, int _timesCount)
   {
       moduleName = _moduleName;
       timesCount = _timesCount;
   }
}
