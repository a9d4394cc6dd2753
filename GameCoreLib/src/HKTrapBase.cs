using System;
using UnityEngine;

/// <summary>
/// 关卡里的一个机关：带着自己的配置（TrapConfig），在关卡（HKGuanQiaPlay）里按id登记，
/// 被触发时通过 Excuted 把结果交给关卡，关闭时 StopTrap。
/// </summary>
public class HKTrapBase : MonoBehaviour
{
    /// <summary>
    /// 机关的配置：id、名字、作用的精灵种类
    /// </summary>
    public TrapConfig config;

    /// <summary>
    /// 机关被触发执行时通知（xLua 可挂）
    /// </summary>
    public static Action<HKTrapBase> OnTrapExcuted;

    /// <summary>
    /// 机关是否已停止
    /// </summary>
    public bool IsStopped { get; private set; }

    /// <summary>
    /// 用配置初始化机关，并把它登记到当前关卡
    /// </summary>
    public virtual void Init(TrapConfig _config)
    {
        config = _config;
        IsStopped = false;
        if (config != null)
        {
            HKGuanQiaPlay.AddTrap(config.ID, this);
        }
    }

    /// <summary>
    /// 关闭机关
    /// </summary>
    public virtual void StopTrap()
    {
        IsStopped = true;
    }

    /// <summary>
    /// 机关被 _trigger 触发：交给关卡执行本机关名下登记的回调，_onResult 收到是否执行成功
    /// </summary>
    public void Excuted(GameObject _trigger, Action<bool> _onResult)
    {
        bool result = config != null && HKGuanQiaPlay.Instance.ExcuteTrap(this, _trigger);
        if (OnTrapExcuted != null)
        {
            OnTrapExcuted(this);
        }
        if (_onResult != null)
        {
            _onResult(result);
        }
    }

    protected virtual void OnDestroy()
    {
        if (config != null)
        {
            HKGuanQiaPlay.RemoveTrap(config.ID, this);
        }
    }
}
