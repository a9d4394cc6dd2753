/*
 * One serializable xianshitehui_item row. HKXianshitehuiItemManager treats occupation -1 as
 * matching any hero occupation.
 */
using System;
using XLua.LuaDLL;
using UnityEngine;
using System.Xml.Serialization;
using XLua;

    [Serializable]
    public class table_xianshitehui_item : HKDataModelInterface
    {
		public int id;  
		public int type; 
		public int occupation; 
		public int item_id; 
		public int item_num; 
		public int consume_diamond; 
		public int discount; 
		public int discount_consume_diamond; 
		

		public bool CompatibleLocalFiled(string _filedName,object _fieldValue)
        {
			return false;
		}	
	}
