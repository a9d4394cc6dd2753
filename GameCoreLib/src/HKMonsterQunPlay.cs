using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡里的一个怪物群：群的配置和群里的怪物（触发器据此判断群里还活着几个、找到群里的怪物）
/// </summary>
public class HKMonsterQunPlay : MonoBehaviour
{
    /// <summary>
    /// 怪物群的配置
    /// </summary>
    [Serializable]
    public class QunConfig
    {
        /// <summary>
        /// 群id（触发器参数里的怪物群ID）
        /// </summary>
        public int ID;
    }

    public QunConfig Config = new QunConfig();

    /// <summary>
    /// 群里的怪物；死去的仍留在表里（HP为0），触发器自己跳过
    /// </summary>
    public List<HKSpriteMonsterL> Monsters = new List<HKSpriteMonsterL>();
}
