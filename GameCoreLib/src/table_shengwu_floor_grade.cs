/*
 * One holy grade row. min_value and max_value are inclusive bounds in GetGrade, and
 * CompatibleLocalFiled always returns false.
 */
using System;
using UnityEngine.Events;
using XLua;

[Serializable]
public class table_shengwu_floor_grade :HKDataModelInterface {
	public int id ;
	public int shengwu_id ;
	public int pro_type ;
	public int min_value ;
	public int max_value ;
	public int grade ;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }	
}
