/*
 * One serializable wing_groups row; the group ids and props are kept as raw strings.
 */
using System;
using XLua.LuaDLL;
using UnityEngine;
using System.Xml.Serialization;
using XLua;

    [Serializable]
    public class table_wing_groups
    {
		public int id;  
		public string wing_group_ids; 
		public int wing_group_level; 
		public string group_props; 
		

		public bool CompatibleLocalFiled(string _filedName,object _fieldValue)
        {
			return false;
		}	
	}
