/*
 * Serializable settings for one animation; the strings start empty rather than null, and Delay
 * starts at zero.
 */
using System;
using UnityEngine;

/// <summary>
/// 机关的动画：在名为NodeName的子节点（为空时是机关自己）上用Controller播放AnimationName，延迟Delay秒
/// </summary>
[Serializable]
public class AnimationUnit
{
    public string NodeName = string.Empty;
    public RuntimeAnimatorController Controller;
    public string AnimationName = string.Empty;
    public float Delay;
}
