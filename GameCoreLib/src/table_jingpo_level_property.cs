/*
 * A row of the jingpo_level_property table; AllProperty starts empty and is filled from property
 * by JingpoLevelPropertyManager.ParseProperty.
 */
using System.Collections.Generic;
using LitJson;

[System.Serializable]
public class table_jingpo_level_property : HKDataModelInterface
{
    public int id;
    public int stage;
    public string name;
    public string name_i18n;
    public int weizhi;  //位置
    public string property;  //属性
    public int jingpo_num;  //精魄数量
    public int max_level;   //最大等级
    public int min_level;   //最小等级

    /// <summary>
    /// The setter replaces the list; ParseProperty clears whatever list is current, then adds at
    /// most one entry.
    /// </summary>
    public List<RewardItem> AllProperty
    {
        get
        {
            return allProperty;
        }
        set
        {
            allProperty = value;
        }
    }
    private List<RewardItem> allProperty = new List<RewardItem>();  //附加属性

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
