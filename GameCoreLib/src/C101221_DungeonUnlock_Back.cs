using GameCoreLib;
using VelbeLio;

/// <summary>
/// 开启地牢(the reply to DungeonUnlock): the dungeon's level once opened (int, a guess), kept in my
/// dungeon's base data; the window hides its unlock button.
/// </summary>
public class C101221_DungeonUnlock_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself.m_HKDungeonBaseData.m_dungeonLevel = HKNetWorkMessageBack.ReadInt();
        HKDungeonWindowManager window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKDungeonWindowManager>(HKUIDefine.WindowType.DungeonWindow);
        if (window != null)
        {
            window.RefreshUnlockButton();
        }
    }
}
