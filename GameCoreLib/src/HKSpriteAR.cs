using UnityEngine;

/// <summary>
/// 挂在精灵上的 AR 展示组件：所属的精灵。
/// </summary>
public class HKSpriteAR : MonoBehaviour
{
    /// <summary>
    /// 所属的精灵
    /// </summary>
    public HKSpriteL spriteL;

    public void Init(HKSpriteL _spriteL)
    {
        spriteL = _spriteL;
    }
}
