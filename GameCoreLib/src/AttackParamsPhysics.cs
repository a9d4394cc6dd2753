using System;

/// <summary>
/// 技能本地数据（HKSpellLocalData）里的普通物理攻击判定。No code reads its fields, so it has none yet.
/// </summary>
[Serializable]
public class AttackParamsPhysics
{
}
