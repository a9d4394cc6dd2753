using System;
using System.Collections.Generic;

/// <summary>
/// 精灵的本地配置（按模型avator）：出生与死亡特效
/// </summary>
[Serializable]
public class HKSpriteLocalItem
{
    /// <summary>
    /// 模型名
    /// </summary>
    public string avator;
    /// <summary>
    /// 出生特效
    /// </summary>
    public List<HKEffectDataBase> birthEffects = new List<HKEffectDataBase>();
    /// <summary>
    /// 死亡特效
    /// </summary>
    public List<HKEffectDataBase> deadEffects = new List<HKEffectDataBase>();
}
