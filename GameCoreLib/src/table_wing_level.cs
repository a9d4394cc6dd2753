/*
 * One serializable wing_level row. extra_pros and add_pro_percent stay as unparsed strings here,
 * and CompatibleLocalFiled always returns false.
 */
using System;
using XLua.LuaDLL;
using UnityEngine;
using System.Xml.Serialization;
using XLua;

    [Serializable]
    public class table_wing_level
    {
		public int wing_id;  
		public int wing_level; 
		public int item_id; 
		public int item_num; 
		public int pro_hp; 
		public int pro_atk; 
		public int pro_def; 
		public int pro_hurt_add; 
		public int pro_hurt_red; 
		public string extra_pros; 
		public string add_pro_percent; 
		

		public bool CompatibleLocalFiled(string _filedName,object _fieldValue)
        {
			return false;
		}	
	}
