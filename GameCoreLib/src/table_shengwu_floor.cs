/*
 * One serializable row of the holy floor table. Property starts empty, and ShengwuFloorManager
 * fills it with two RewardItems built from the pro_1 and pro_2 type/value pairs.
 * CompatibleLocalFiled returns false for every field.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using XLua;

[Serializable]
public class table_shengwu_floor :HKDataModelInterface {
	public int id ;
	public int shengwu_id ;
	public int level ;
	public int items_num ;
	public int pro_1_add_type ;
	public int pro_1_type ;
	public int pro_1_value ;
	public int pro_2_add_type ;
	public int pro_2_type ;
	public int pro_2_value ;
	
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
