/*
 * Moves a sprite toward a fixed point on the ground plane, one step per call. Each call turns the
 * sprite toward the point, starts its run state if needed and advances by move speed times frame
 * time. The node reports Active while still travelling. It reports Inactive once the sprite is
 * dead, cannot move or has arrived.
 */
using UnityEngine;

/// <summary>
/// 节点：跑到一个位置（转向它，以精灵的移动速度前进），到达后待机
/// </summary>
public class HKAi_MoveToPos : HKAiNode
{
    private readonly Vector3 targetPos;

    public HKAi_MoveToPos(HKSpriteL _ownerL, Vector3 _targetPos) : base(_ownerL)
    {
        targetPos = _targetPos;
    }

    public override NodeState Process()
    {
        if (null == ownerL || ownerL.IsDead())
        {
            return NodeState.Inactive;
        }
        Transform trans = ownerL.HKTransform;
        Vector3 dir = targetPos - trans.position;
        // Flattened so a height difference neither tilts the facing nor counts toward the
        // remaining distance.
        dir.y = 0;
        float speed = null != ownerL.Data ? ownerL.Data.move_speed : 0f;
        if (speed <= 0f)
        {
            // A sprite that can't move never gets there.
            ownerL.Idle();
            return NodeState.Inactive;
        }
        // Example: speed 5 at a 0.02 s frame gives a step of 0.1, so 0.08 left to go snaps onto
        // the point this frame.
        float step = speed * Time.deltaTime;
        // Arrived once this frame's step reaches the point.
        if (dir.magnitude <= step)
        {
            // Only x and z are snapped; the sprite keeps its own height.
            trans.position = new Vector3(targetPos.x, trans.position.y, targetPos.z);
            ownerL.Idle();
            return NodeState.Inactive;
        }
        trans.rotation = Quaternion.LookRotation(dir);
        // Run is started only when not already running, so the run state is not restarted every
        // frame.
        if (!ownerL.IsRun())
        {
            ownerL.Run();
        }
        trans.position += dir.normalized * step;
        return NodeState.Active;
    }
}
