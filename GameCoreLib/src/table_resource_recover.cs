#region Imports

using System;

#endregion

	[Serializable]
	public class table_resource_recover
	{	    
		/// <summary>
		/// Key in HKResourceRecoverManager. It must be unique, because a repeated id throws during
		/// load.
		/// </summary>
		public int id;
		public int model_id;
        /// <summary>
        /// 资源找回开放等级类型
        /// 开放方式（1：关卡名【作战】 = world_map_level,2:模块名【挑战】= build_id,3:模块名【竞技】= build_id,4:模块名【驯龙雷达】= build_id,5：模块名【探索】= build_id,6：模块名【遗迹】= build_id,7：模块名【占卜】=build_id）
        /// </summary>
		public int open_type;
        /// <summary>
        /// 资源找回标题名字
        /// </summary>
		public string model_name;
		/// <summary>
		/// Localized counterpart of model_name.
		/// </summary>
		public string model_name_i18n;
        /// <summary>
        /// 资源找回开放等级低限
        /// </summary>
		public int level_min;
        /// <summary>
        /// 资源找回开放等级上限
        /// </summary>
		public int level_max;
        /// <summary>
        /// 免费领取的成长经验
        /// </summary>
		public int free_type_exp;
        /// <summary>
        /// 免费领取的资源
        /// </summary>
		public string free_type_items;
        /// <summary>
        /// 付费领取的成长经验
        /// </summary>
		public int diamond_type_exp;
        /// <summary>
        /// 付费领取的资源
        /// </summary>
		public string diamond_type_items;
        /// <summary>
        /// 完全找回需要消耗的钻石
        /// </summary>
		public int consume_diamond;
        /// <summary>
        /// 找回资料的次数
        /// </summary>
		public int max_count;
        /// <summary>
        /// 找回资源的金币消耗（因为立即找回会投放资源）
        /// </summary>
		public int consume_gold;
#region IHKDataModel implementations

public bool CompatibleLocalFiled (string _filedName, object _fieldValue) {return false;}

#endregion		

	}
