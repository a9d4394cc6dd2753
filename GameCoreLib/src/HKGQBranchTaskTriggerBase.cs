using System;

/// <summary>
/// 关卡支线任务触发器的基类：任务类型、完成结果，完成时通知 OnFinish。
/// </summary>
public class HKGQBranchTaskTriggerBase
{
    /// <summary>
    /// 支线任务类型（代码里没有用到具体成员，None 是猜的）
    /// </summary>
    public enum GQBranchTaskType
    {
        None,
    }

    /// <summary>
    /// 支线任务的完成结果（成员是猜的：成功、失败）
    /// </summary>
    public enum GQBranchTaskFinishType
    {
        Success,
        Fail,
    }

    /// <summary>
    /// 任务类型
    /// </summary>
    public GQBranchTaskType TaskType;

    /// <summary>
    /// 是否已完成
    /// </summary>
    public bool IsFinish { get; private set; }

    /// <summary>
    /// 完成结果
    /// </summary>
    public GQBranchTaskFinishType FinishType { get; private set; }

    /// <summary>
    /// 任务完成时的通知
    /// </summary>
    public Action<GQBranchTaskFinishType> OnFinish;

    public HKGQBranchTaskTriggerBase(GQBranchTaskType _type)
    {
        TaskType = _type;
    }

    /// <summary>
    /// 以 _finishType 结束任务，只结束一次
    /// </summary>
    public virtual void Finish(GQBranchTaskFinishType _finishType)
    {
        if (IsFinish)
        {
            return;
        }
        IsFinish = true;
        FinishType = _finishType;
        if (OnFinish != null)
        {
            OnFinish(_finishType);
        }
    }
}
