using UnityEngine;

/// <summary>
/// 展示用的英雄模型（技能预览等）身上的组件，记着它所属的精灵
/// </summary>
public class HKHeroAR : MonoBehaviour
{
    public HKSpriteL SpriteL;
}
