/*
 * Moves a sprite by its velocity and applies gravity while it is above groundHeight. UpdateGravity
 * only changes velocity. Position changes only in MoveControllerUpdate, which also stops y from
 * going below groundHeight.
 */
using UnityEngine;

/// <summary>
/// 精灵的移动控制器：按速度移动精灵，受重力时向下加速直到落地（y不低于地面高度）
/// </summary>
public class HKMoveController
{
    private const float Gravity = 9.8f;

    private readonly HKSpriteL sprite;
    /// <summary>
    /// 当前速度
    /// </summary>
    public Vector3 velocity;
    /// <summary>
    /// 地面高度
    /// </summary>
    public float groundHeight;

    public HKMoveController(HKSpriteL _sprite)
    {
        sprite = _sprite;
    }

    /// <summary>
    /// 重力：离地时竖直速度向下增加，落地时清零
    /// </summary>
    public void UpdateGravity()
    {
        if (sprite.HKTransform.position.y > groundHeight)
        {
            // Example: with a deltaTime of 0.02, the vertical speed drops by 0.196 each frame
            // while the sprite is in the air.
            velocity.y -= Gravity * Time.deltaTime;
        }
        else if (velocity.y < 0)
        {
            // Only downward speed is cleared on the ground, so an upward velocity set in the same
            // frame is kept.
            velocity.y = 0;
        }
    }

    /// <summary>
    /// 按速度移动一帧
    /// </summary>
    public void MoveControllerUpdate()
    {
        // Returns early so the transform of a sprite at rest is never touched.
        if (velocity == Vector3.zero)
        {
            return;
        }
        Vector3 pos = sprite.HKTransform.position + velocity * Time.deltaTime;
        if (pos.y < groundHeight)
        {
            pos.y = groundHeight;
        }
        sprite.HKTransform.position = pos;
    }
}
