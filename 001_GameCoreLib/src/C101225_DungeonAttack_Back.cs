using VelbeLio;

/// <summary>
/// 攻打地牢(the reply to DungeonAttack): the battle server's fight id (int, a guess: m_battleId is
/// "received when the fight starts"); the attack begins and the dungeon scene loads.
/// </summary>
public class C101225_DungeonAttack_Back
{
    public static void parseData()
    {
        HKDungeonNetData data = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance();
        data.m_battleId = HKNetWorkMessageBack.ReadInt();
        data.m_attackDungeon = true;
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_Dungeon");
    }
}
