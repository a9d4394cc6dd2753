/*
 * Runs AI sub-nodes as a queue. Each node is entered when added, and Process runs the head; a head
 * that is no longer Active is removed, so the next one runs in the same call.
 */
using System.Collections.Generic;

/// <summary>
/// 组合节点：按加入的顺序执行子节点，一次只执行第一个，它完成后移除，再执行下一个
/// </summary>
public class HKAiGroupNode : HKAiNode
{
    protected readonly List<HKAiNode> subNodes = new List<HKAiNode>();

    public HKAiGroupNode(HKSpriteL _ownerL) : base(_ownerL)
    {
    }

    /// <summary>
    /// 进入时子节点都重新开始
    /// </summary>
    public override void Enter()
    {
        // Only nodes still queued are re-entered; finished ones were removed and are gone.
        foreach (HKAiNode node in subNodes)
        {
            node.Enter();
        }
    }

    /// <summary>
    /// 加入一个子节点，排在已有子节点之后
    /// </summary>
    public void AddSubNode(HKAiNode _node)
    {
        if (null == _node)
        {
            return;
        }
        _node.Enter();
        subNodes.Add(_node);
    }

    public void RemoveAllSubNodes()
    {
        // Removed nodes get no further call.
        subNodes.Clear();
    }

    /// <summary>
    /// 执行第一个子节点；它完成(Inactive)时移除它。没有正在运行的子节点时返回Inactive
    /// </summary>
    public override NodeState Process()
    {
        while (subNodes.Count > 0)
        {
            HKAiNode node = subNodes[0];
            if (node.Process() == NodeState.Active)
            {
                return NodeState.Active;
            }
            // Anything other than Active counts as finished.
            subNodes.Remove(node);
        }
        return NodeState.Inactive;
    }
}
