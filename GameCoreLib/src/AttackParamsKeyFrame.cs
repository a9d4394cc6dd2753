using System;

/// <summary>
/// 技能本地数据（HKSpellLocalData）里的关键帧攻击判定。No code reads its fields, so it has none yet.
/// </summary>
[Serializable]
public class AttackParamsKeyFrame
{
}
