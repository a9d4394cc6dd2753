/*
 * One serializable wing_lottery row. HKWingLotteryManager indexes it by id and filters on
 * lottery_type, is_box_show and item_id.
 */
using System;
using XLua.LuaDLL;
using UnityEngine;
using System.Xml.Serialization;
using XLua;

    [Serializable]
    public class table_wing_lottery : HKDataModelInterface
    {
		public int id;  
		public byte lottery_type; 
		public int item_id; 
		public int item_num; 
		public byte item_lottery_type; 
		public int random_weight; 
		public byte is_box_show; 
		public byte is_show; 
		public string avatar; 
		

		public bool CompatibleLocalFiled(string _filedName,object _fieldValue)
        {
			return false;
		}	
	}
