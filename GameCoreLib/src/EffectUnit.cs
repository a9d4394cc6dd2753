/*
 * Serializable effect settings: localSize starts at one on every axis, and offset and delay start
 * at zero.
 */
using System;
using UnityEngine;

/// <summary>
/// 机关的特效：特效路径，绑定的子节点（为空时不绑定），偏移、缩放与延迟
/// </summary>
[Serializable]
public class EffectUnit
{
    public string name = string.Empty;
    public string Node = string.Empty;
    public Vector3 OffsetVector3;
    public Vector3 localSize = Vector3.one;
    public float delay;
}
