using VelbeLio;
using HKWorldBossDefine;

/// <summary>
/// 世界Boss结算信息: the server's result of a world boss fight, in the order of HKGradeInfo's
/// fields: a byte count of fighters, each in the order of HKGradeItem's fields (string name, byte
/// form, int level, int damage, float damage share, a byte count of items each int id and int
/// count, bool last hit, int exp, int coin, int score), then bool success and byte award level.
/// The id 102905 (a free id of the world boss's 1029xx group) and the layout are guesses.
/// HKWorldBossManager.GradeInfoBack keeps it and counts down to its grade window.
/// </summary>
public class C_102905_WorldBossGradeInfo
{
    public static void parseData()
    {
        HKGradeInfo info = new HKGradeInfo();
        int count = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < count; i++)
        {
            HKGradeItem item = new HKGradeItem();
            item.Name = HKNetWorkMessageBack.ReadString();
            item.Occ = (HKSpriteDefine.HKPlayerState)HKNetWorkMessageBack.ReadByte();
            item.Lv = HKNetWorkMessageBack.ReadInt();
            item.DamNum = HKNetWorkMessageBack.ReadInt();
            item.DamRadio = HKNetWorkMessageBack.ReadFloat();
            int items = HKNetWorkMessageBack.ReadByte();
            for (int j = 0; j < items; j++)
            {
                int id = HKNetWorkMessageBack.ReadInt();
                item.Items.Add(new System.Collections.Generic.KeyValuePair<int, int>(id, HKNetWorkMessageBack.ReadInt()));
            }
            item.IsEndKiller = HKNetWorkMessageBack.ReadBool();
            item.Exp = HKNetWorkMessageBack.ReadInt();
            item.Coin = HKNetWorkMessageBack.ReadInt();
            item.JiFen = HKNetWorkMessageBack.ReadInt();
            info.GradeItems.Add(item);
        }
        info.IsSuncess = HKNetWorkMessageBack.ReadBool();
        info.AwardLeave = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().GradeInfoBack(info);
    }
}
