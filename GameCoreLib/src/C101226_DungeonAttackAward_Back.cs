using VelbeLio;

/// <summary>
/// 进攻奖励(the reply to DungeonAttackAward, 101226): the raid's result, then what it won, in the
/// order the win window shows them (a guess): the result (byte, 1 a win: its points) and the gold
/// raided (int, the server's count, which replaces the kills' sum). The win window opens with them.
/// </summary>
public class C101226_DungeonAttackAward_Back
{
    public static void parseData()
    {
        HKDungeonNetData data = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance();
        data.m_battleResult = HKNetWorkMessageBack.ReadByte() == 1;
        data.m_attackGetGoldCount = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.Dungeon_Win, false);
    }
}
