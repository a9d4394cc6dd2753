/// <summary>
/// 组合：天梯里的佣兵（按怪物方式）战斗：找最近的敌人并用身上的技能攻击，同PVP模式
/// </summary>
public class HKAi_Monster_TianTi : HKAi_TurnedPVP
{
    public HKAi_Monster_TianTi(HKSpriteL _spriteL) : base(_spriteL)
    {
    }

    public override string GetName()
    {
        // Only the display name is overridden; targeting and skill choice come from
        // HKAi_TurnedPVP.
        return "组合：天梯佣兵";
    }
}
