using System;

namespace GameCoreLib {
    /// <summary>
    /// Looked up by the pair of stars_grade and stars_size, so when a pair repeats, only one of its
    /// rows is ever returned.
    /// </summary>
    [System.Serializable]
    public class table_stars_strengthen_model : HKDataModelInterface {
        public table_stars_strengthen_model() { }

        #region 属性
        public int id;
        /// <summary>
    /// 强化等级
    /// </summary> 		
        public int stars_grade;
        /// <summary>
    /// 强化规模
    /// </summary> 		
        public int stars_size;
        /// <summary>
    /// 强化概率
    /// </summary> 		
        public int odds;

        public string name;

        /// <summary>
    /// 强化设置名称
    /// </summary>
        public string name_i18n;

        /// <summary>
    /// 奖励j1磨刀石|五星碎片
    /// </summary>
        public string rewards;

        public string model;

        /// <summary>
    /// 星芒特效
    /// </summary>
        public string effect;
        #endregion 属性

        /// <summary>
        /// Always returns false, whatever field name or value is passed.
        /// </summary>
        public bool CompatibleLocalFiled(string _filedName, object _fieldValue) {
            return false;
        }
    }
}
