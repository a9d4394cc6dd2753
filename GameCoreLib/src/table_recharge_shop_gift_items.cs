/*
 * Serializable gift row whose DataId combines round, day within round and gift id. GetDataId must
 * run before DataId is read, or DataId stays 0.
 */
#region Imports

using System;


#endregion

	[Serializable]
	public class table_recharge_shop_gift_items: HKDataModelInterface
	{	    
		public int round;
		public int round_day;
		public int gift_id;
		public string items;
        private int dataId;

        public int DataId
        {
            get
            {
                return dataId;
            }
            set
            {
                dataId = value;
            }
        }

        public void GetDataId()
        {
            // For example, round 1, day 2 and gift 7 give 1000 + 200 + 7 = 1207. The manager uses
            // the same formula for its lookups.
            dataId = 1000 * round + 100 * round_day + gift_id;
        }

#region IHKDataModel implementations

public bool CompatibleLocalFiled (string _filedName, object _fieldValue) {return false;}

#endregion		

	}
