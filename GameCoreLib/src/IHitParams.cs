/// <summary>
/// 技能本地数据（HKSpellLocalData.hitMoveParamses）里的击退参数。No code reads its members, so it has none yet.
/// </summary>
public interface IHitParams
{
}
