/*
 * Serializable set of three impact-force values for a sprite's knockback.
 */
using System;
using UnityEngine;
using CatLib;

[Serializable]
public class HKSpriteAttackForce
{
    
    public float sprite_attackForce_hit; //男孩基点后退，水平冲击力
    public float sprite_attackForce_back; //撞墙后受冲击力
    public float sprite_attackForce_down; //男孩被攻击后，垂直冲击力
}
