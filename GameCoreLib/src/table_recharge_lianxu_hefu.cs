/*
 * Serializable table row holding days, diamond limit, reward items, an avatar, UI position, angle
 * and scale strings, and an open round, with no type field.
 */
#region Imports

using System;

#endregion

	[Serializable]
	public class table_recharge_lianxu_hefu: HKDataModelInterface
	{	    
		public int id;
		public int days;
		public int diamond_limit;
		public string reward_items;
        public string avatar;
        public string ui_postion;
        public string ui_angle;
        public string ui_scale;
        public int open_round;
#region IHKDataModel implementations

/// <summary>
/// This always returns false, so no field name is accepted as compatible.
/// </summary>
public bool CompatibleLocalFiled (string _filedName, object _fieldValue) {return false;}

#endregion		

	}
