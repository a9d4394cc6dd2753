/*
 * One holy stage row. ShengwuFloorStageManager matches on shengwu_id, on level, or on pro_1_type.
 * CompatibleLocalFiled always returns false.
 */
using System;
using UnityEngine.Events;
using XLua;

[Serializable]
public class table_shengwu_floor_stage :HKDataModelInterface {
	public int id ;
	public int shengwu_id ;
	public int level ;
	public int pro_1_type ;
	public int pro_1_value ;
	public int xilian_item_num ;
	public int xilian_lock_item_num ;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }	
}
