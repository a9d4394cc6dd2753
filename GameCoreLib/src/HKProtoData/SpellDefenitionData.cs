/*
 * A serializable record of one spell's id and the effects of its start action, implementing
 * HKDataModelInterface. CompatibleLocalFiled returns false for every field name and value.
 */
using System;
using System.Collections.Generic;

namespace HKProtoData
{
    /// <summary>
    /// 一个技能的本地定义（导出的技能数据）：技能id与它开始动作时的特效（预加载特效池时用）
    /// </summary>
    [Serializable]
    public class SpellDefenitionData : HKDataModelInterface
    {
        /// <summary>
        /// 技能id
        /// </summary>
        public int spellId;

        /// <summary>
        /// 开始动作特效
        /// </summary>
        public List<HKEffectDataBase> spellStartEffectDataBases = new List<HKEffectDataBase>();

        public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
        {
            return false;
        }
    }
}
