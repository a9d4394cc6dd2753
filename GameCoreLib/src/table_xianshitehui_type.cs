/*
 * One serializable xianshitehui_type row, which HKXianshitehuiTypeManager indexes by id.
 */
using System;
using XLua.LuaDLL;
using UnityEngine;
using System.Xml.Serialization;
using XLua;

    [Serializable]
    public class table_xianshitehui_type : HKDataModelInterface
    {
		public int id;  
		public string name; 
		public string name_i18n; 
		public int range_level_begin; 
		public int range_level_end; 
		public int discount_time; 
		public int open_sales_time; 
		public int open_time; 
		public int close_time; 
		public byte refresh_type; 
		public byte refresh_num; 
		public byte sales_level; 
		

		/// <summary>
		/// Returns false for every field name and value.
		/// </summary>
		public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
        {
			return false;
		}	
	}
