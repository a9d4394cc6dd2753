/// <summary>
/// 掉落事件的类型（HKSpriteL.DropEvent）
/// </summary>
public static class HKDropItemEventActionDefine
{
    /// <summary>
    /// 精灵死亡。30 is guessed from HKMonster_Static, which calls DropEvent(30) as it dies.
    /// </summary>
    public const int SPRITE_DIE = 30;
}
