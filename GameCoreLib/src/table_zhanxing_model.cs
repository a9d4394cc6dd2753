/*
 * Holds one zhanxing row as loaded from the table. It also holds two RewardItem lists that
 * ZhanxingModelManager fills while loading: Property from the "propertys" text and RewardList from
 * "reward_items". Both lists are cleared before each parse. CompatibleLocalFiled returns false for
 * any input.
 */
using System;
using System.Collections.Generic;
	[Serializable]
	 public class table_zhanxing_model : HKDataModelInterface
	{    
		public int id;
		public int stage;
		public int need_stars;
		public string name;
		public string name_i18n;
		public string propertys;
		/// <summary>
		/// Rows with value 1 are the ones ZhanxingModelManager.GetAllTeQuanInfo returns.
		/// </summary>
		public int tequan_type;
		public string tequan_param;
		public string tequan_desc;
		public string tequan_desc_i18n;
		public string tequan_icon;
		public string reward_items;

		public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
		{
			return false;
		}

        /// <summary>
        /// 根据propertys 解析出来的属性数值
        /// 属性
        /// </summary>
        private List<RewardItem> property = new List<RewardItem>();
        public List<RewardItem> Property
        {
            get
            {
                return property;
            }

            set
            {
                property = value;
            }
        }

        /// <summary>
        /// 根据reward_items 解析出来的奖励数值
        /// 奖励
        /// </summary>
        private List<RewardItem> rewardList = new List<RewardItem>();
        /// <summary>
        /// Each item's occ holds the third number of its reward entry.
        /// </summary>
        public List<RewardItem> RewardList
        {
            get
            {
                return rewardList;
            }

            set
            {
                rewardList = value;
            }
        }
    }
