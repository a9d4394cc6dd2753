using CatLib;
using ElnoDex;
using GameCoreLib;
using VelbeLio;

/// <summary>
/// 匹配敌人(the reply to DungeonMatchEnemy): today's match count, the enemy's player id, then his
/// dungeon in the order of HKDungeonAttackData's fields (level, owner name, owner level, VIP,
/// league name; the layout is not sent here). A guess. The match button's label is rebuilt
/// (Dugeon_Match_Back) and the window shows the match layer, whose attack button attacks him.
/// </summary>
public class C101228_DungeonMatchEnemy_Back
{
    public static void parseData()
    {
        HKDungeonNetData data = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance();
        data.UpgradeMatchInfo(HKNetWorkMessageBack.ReadInt());
        data.m_dungeonMatchData.m_enemyId = HKNetWorkMessageBack.ReadInt();
        HKDungeonAttackData enemy = new HKDungeonAttackData();
        enemy.m_dungeonLevel = HKNetWorkMessageBack.ReadInt();
        enemy.m_playerName = HKNetWorkMessageBack.ReadString();
        enemy.m_enemyLevel = HKNetWorkMessageBack.ReadInt();
        enemy.m_enemyVipLevel = HKNetWorkMessageBack.ReadInt();
        enemy.m_leagueName = HKNetWorkMessageBack.ReadString();
        data.m_dungeonAttackData = enemy;
        App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Dugeon_Match_Back, null);
        HKDungeonWindowManager window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKDungeonWindowManager>(HKUIDefine.WindowType.DungeonWindow);
        if (window != null)
        {
            window.OpenLayer("Button_Match");
        }
    }
}
