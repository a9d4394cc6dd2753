using VelbeLio;

/// <summary>
/// 副本复活(the reply to reqInstanceReBorn): the revived role's id (a guess: as the request sends
/// it). When it is the hero, the reborn window closes (the stage goes on) and the hero stands up at
/// full HP, as after the world boss's revive.
/// </summary>
public class C101109_InstanceReBorn_Back
{
    public static void parseData()
    {
        int roleId = HKNetWorkMessageBack.ReadInt();
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (roleId.ToString() != hero.LocalId)
        {
            return;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RebornWindow);
        hero.SpriteRevive();
        hero.Data.HP = hero.Data.hp_max;
    }
}
