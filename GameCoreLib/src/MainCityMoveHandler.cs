/*
 * A single main-city move order; the caller calls Step every frame until it returns true.
 */
using UnityEngine;

/// <summary>
/// 主城里的一条移动命令：以walkSpeed走到toPotion
/// </summary>
public class MainCityMoveHandler
{
    /// <summary>
    /// 目标位置
    /// </summary>
    public Vector3 toPotion;
    /// <summary>
    /// 移动速度（每秒）
    /// </summary>
    public float walkSpeed;

    /// <summary>
    /// 向目标走一帧；到达时返回true。有角色控制器时用它移动，否则直接移动Transform
    /// </summary>
    public bool Step(Transform _trans, CharacterController _controller, float _deltaTime)
    {
        Vector3 dir = toPotion - _trans.position;
        // Movement is horizontal only: the height difference is ignored, so a target above or
        // below is still reached.
        dir.y = 0;
        float step = walkSpeed * _deltaTime;
        // When the remaining distance fits in this frame's step, or the speed is not positive, it
        // snaps onto the target in one move. For example, speed 5 at 0.1 s moves 0.5, so a target
        // 0.3 away finishes now.
        if (dir.magnitude <= step || walkSpeed <= 0f)
        {
            Vector3 last = new Vector3(dir.x, 0, dir.z);
            if (null != _controller)
            {
                _controller.Move(last);
            }
            else
            {
                _trans.position += last;
            }
            return true;
        }
        // This is only reached when dir is longer than a positive step, so LookRotation never gets
        // a zero vector.
        _trans.rotation = Quaternion.LookRotation(dir);
        Vector3 motion = dir.normalized * step;
        if (null != _controller)
        {
            _controller.Move(motion);
        }
        else
        {
            _trans.position += motion;
        }
        return false;
    }
}
