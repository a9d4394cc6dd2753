using System;

/// <summary>
/// 技能本地数据（HKSpellLocalData）里的间隔攻击判定。No code reads its fields, so it has none yet.
/// </summary>
[Serializable]
public class AttackParamsInterval
{
}
