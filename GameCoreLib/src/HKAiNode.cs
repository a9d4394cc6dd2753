/// <summary>
/// AI行为树的节点：进入时准备，之后每帧Process一次
/// </summary>
public class HKAiNode
{
    /// <summary>
    /// 节点这一帧的状态：Active正在运行；Inactive没有事可做（已完成），上层节点接着做别的。
    /// The code names only Active; Inactive is what a finished node answers.
    /// </summary>
    public enum NodeState
    {
        Active,
        Inactive,
    }

    /// <summary>
    /// 执行AI的精灵
    /// </summary>
    protected HKSpriteL ownerL;

    public HKAiNode(HKSpriteL _ownerL)
    {
        ownerL = _ownerL;
    }

    /// <summary>
    /// 节点名（调试显示）
    /// </summary>
    public virtual string GetName()
    {
        return GetType().Name;
    }

    public virtual void Enter()
    {
    }

    public virtual NodeState Process()
    {
        return NodeState.Inactive;
    }
}
