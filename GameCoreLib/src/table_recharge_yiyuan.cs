/*
 * Serializable row holding id, open round, day and reward items. The manager indexes it both by id
 * and by day with open round.
 */
#region Imports

using System;

#endregion

	[Serializable]
	public class table_recharge_yiyuan: HKDataModelInterface
	{	    
		public int id;
		public int open_round;
		public int day;
		public string reward_items;
#region IHKDataModel implementations

public bool CompatibleLocalFiled (string _filedName, object _fieldValue) {return false;}

#endregion		

	}
