using System;

/// <summary>
/// 技能本地数据（HKSpellLocalData）里的震屏参数。No code reads its fields, so it has none yet.
/// </summary>
[Serializable]
public class AttackParamsShakeScreen
{
}
