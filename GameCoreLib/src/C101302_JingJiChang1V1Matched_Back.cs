using VelbeLio;

/// <summary>
/// 1V1匹配成功: the server found the opponent. The id is a guess (the one after the join); the
/// code names no field order, so the opponent is read in the order of RoelInfo's fields.
/// </summary>
public class C101302_JingJiChang1V1Matched_Back
{
    public static void parseData()
    {
        HKJingJiChang1V1Define.RoelInfo enemy = new HKJingJiChang1V1Define.RoelInfo();
        enemy.Name = HKNetWorkMessageBack.ReadString();
        enemy.Power = HKNetWorkMessageBack.ReadLong();
        enemy.Level = HKNetWorkMessageBack.ReadInt();
        enemy.occ = HKNetWorkMessageBack.ReadInt();
        enemy.avatar = HKNetWorkMessageBack.ReadString();
        enemy.fashion = HKNetWorkMessageBack.ReadString();
        enemy.WingID = HKNetWorkMessageBack.ReadInt();
        enemy.wingStart = HKNetWorkMessageBack.ReadByte();
        enemy.shenbingID = HKNetWorkMessageBack.ReadInt();
        enemy.gem_lv = HKNetWorkMessageBack.ReadInt();
        enemy.strengthen_lv = HKNetWorkMessageBack.ReadInt();
        HKJingJiChang1V1Manager manager = HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance();
        manager.EnemyInfo = enemy;
        manager.Matched_Back();
    }
}
