using System;
using UnityEngine;

/// <summary>
/// 特效数据：资源路径与绑定方式（HKEffectManager.HKExecuteEffect按它创建特效）
/// </summary>
[Serializable]
public class HKEffectDataBase
{
    /// <summary>
    /// 特效资源路径
    /// </summary>
    public string path;
    /// <summary>
    /// 绑定到这个对象（为空时绑定到播放特效的目标）
    /// </summary>
    public GameObject bindGameObject;
    /// <summary>
    /// 绑定位置类型
    /// </summary>
    public EffectBindPosType effectBindPosType = EffectBindPosType.None;
    /// <summary>
    /// effectBindPosType为BindName时绑定的节点名
    /// </summary>
    public string bindName;
    /// <summary>
    /// 相对绑定点的偏移
    /// </summary>
    public Vector3 bindOffset = Vector3.zero;
    /// <summary>
    /// 是否跟随绑定点（挂到绑定点下），否则只在创建时放到绑定点的位置
    /// </summary>
    public bool IsRelativelyCoordinate;
    /// <summary>
    /// 是否取绑定点的朝向
    /// </summary>
    public bool relativelybindLocalAngle;
    /// <summary>
    /// 世界朝向归零
    /// </summary>
    public bool worldRotationZero;
    /// <summary>
    /// 是否UI特效（放到UI层）
    /// </summary>
    public bool isUIEffect;
}
