using UnityEngine;

/// <summary>
/// 精灵（或场景物件）头顶的图标
/// </summary>
public class HKSpriteHubIcon : MonoBehaviour
{
    /// <summary>
    /// 图标所属的精灵
    /// </summary>
    public HKSpriteL spriteL;

    public void Init(HKSpriteL _spriteL)
    {
        spriteL = _spriteL;
    }
}
