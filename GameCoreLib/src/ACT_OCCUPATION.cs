/// <summary>
/// 职业，与精灵数据的occupation比较。The numbers follow HKSpriteDefine.HKPlayerState and the models
/// HKAniControllerManager picks: 0 the man (CH_H001), 100 the assassin (CH_H002), 101 MoWu (CH_H003).
/// </summary>
public enum ACT_OCCUPATION
{
    AO_ADVENTURER = 0,
    AO_RANGER = 100,
    AO_MAGICIAN = 101,
}
