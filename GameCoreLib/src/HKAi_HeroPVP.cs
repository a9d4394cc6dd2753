/// <summary>
/// 组合：玩家角色（机器人）的PVP模式，如天梯、遗迹里的对手；选技能与找目标同变身PVP
/// </summary>
public class HKAi_HeroPVP : HKAi_TurnedPVP
{
    public HKAi_HeroPVP(HKSpriteL _spriteL) : base(_spriteL)
    {
    }

    public override string GetName()
    {
        // Only the name differs; every other behaviour is inherited from HKAi_TurnedPVP.
        return "组合：英雄pvp";
    }
}
