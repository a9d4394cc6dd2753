/*
 * One serializable wing_star row, which HKWingStarManager indexes by pos_index.
 */
using System;
using XLua.LuaDLL;
using UnityEngine;
using System.Xml.Serialization;
using XLua;

    [Serializable]
    public class table_wing_star 
    {
		public int pos_index;  
		public string name; 
		public string name_i18n; 
		public int wing_add_pro_percent; 
		public int cost_chip_num; 
		public int level_limit; 
		

		/// <summary>
		/// Returns false for any field name and value.
		/// </summary>
		public bool CompatibleLocalFiled(string _filedName,object _fieldValue)
        {
			return false;
		}	
	}
