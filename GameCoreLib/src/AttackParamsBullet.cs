using System;
using UnityEngine;

/// <summary>
/// 技能的子弹攻击判定：发射哪种子弹、何时、从哪里、朝哪个方向，怎样飞（直线、贝塞尔曲线...），以及找目标的范围
/// </summary>
[Serializable]
public class AttackParamsBullet
{
    /// <summary>
    /// 子弹id（子弹表）
    /// </summary>
    public int bulletId;
    /// <summary>
    /// 关键帧后延迟多久发射（秒）
    /// </summary>
    public float delayTime;
    /// <summary>
    /// 发射前是否转向目标
    /// </summary>
    public bool rotationTarget;
    /// <summary>
    /// 子弹出生位置相对施法者的偏移（z沿施法者面向，x、y为世界坐标）
    /// </summary>
    public Vector3 bulletBirthOffset;
    /// <summary>
    /// 子弹初始角度（绕y轴，相对施法者面向）
    /// </summary>
    public float angle;
    /// <summary>
    /// 飞行方式
    /// </summary>
    public HKBulletMove.BulletFlyType bulletFlyType = HKBulletMove.BulletFlyType.Line;
    /// <summary>
    /// 找目标的范围：Round为扇形（距离、角度），Line为矩形（宽、距离）
    /// </summary>
    public HKSpellDefine.AttackRangeType attackRangeType = HKSpellDefine.AttackRangeType.Round;
    public float attackDistance;
    public float attackAngle;
    public float attackWidth;
    /// <summary>
    /// 贝塞尔曲线飞行时是否随机选目标
    /// </summary>
    public bool isRandomTarget;
    /// <summary>
    /// 贝塞尔曲线的形状随机
    /// </summary>
    public bool isRandomBezier;
    /// <summary>
    /// 贝塞尔曲线绕飞行方向的转角
    /// </summary>
    public float bezierAngle;
    /// <summary>
    /// 贝塞尔曲线的高度
    /// </summary>
    public float bezierHeight;
    /// <summary>
    /// 两个控制点在路径上的位置（0到1）
    /// </summary>
    public float bezierPeak1;
    public float bezierPeak2;
}
