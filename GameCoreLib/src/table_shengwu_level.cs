/*
 * One serializable row of the holy level table. Property starts empty, and ShengwuLevelManager
 * fills it with five RewardItems from the pro_1 to pro_5 type/value pairs. CompatibleLocalFiled
 * returns false for every field.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using XLua;

[Serializable]
public class table_shengwu_level :HKDataModelInterface {
	public int id ;
	public int shengwu_id ;
	public int level ;
	public int items_num ;
	public int pro_1_type ;
	public int pro_1_value ;
	public int pro_2_type ;
	public int pro_2_value ;
	public int pro_3_type ;
	public int pro_3_value ;
	public int pro_4_type ;
	public int pro_4_value ;
	public int pro_5_type ;
	public int pro_5_value ;

    /// <summary>
    /// Initialised so the manager can Clear and Add without a null check. The setter replaces the
    /// whole list.
    /// </summary>
    private List<RewardItem> property = new List<RewardItem>();

    public List<RewardItem> Property
    {
        get
        {
            return property;
        }

        set
        {
            property = value;
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }	
}
