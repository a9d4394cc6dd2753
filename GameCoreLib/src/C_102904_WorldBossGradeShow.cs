using VelbeLio;

/// <summary>
/// 世界Boss结算界面: the result the shared grade window shows after its countdown
/// (GradeShowManager.ShowWorldBoss), read as a GradeInfo by ReadGradeInfo. The id 102904 (a free id
/// of the world boss's 1029xx group) and the layout are guesses.
/// </summary>
public class C_102904_WorldBossGradeShow
{
    public static void parseData()
    {
        GradeInfo info = ReadGradeInfo();
        info.showGradeType = HKUIDefine.WindowType.WorldBossWindow;
        GradeShowManager.ShowWorldBoss(info);
    }

    /// <summary>
    /// A GradeInfo as the result windows read it, in the order of its fields (a guess): byte
    /// result (2 win, 3 lose), string title, int seconds passed, a byte count of rewards each byte
    /// HKTreaSureDefine.TreaSureType and long amount, a byte count of goods each int id and int
    /// count.
    /// </summary>
    public static GradeInfo ReadGradeInfo()
    {
        GradeInfo info = new GradeInfo();
        info.CombatResults = HKNetWorkMessageBack.ReadByte();
        info.winText = HKNetWorkMessageBack.ReadString();
        info.passTime = HKNetWorkMessageBack.ReadInt();
        int attrs = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < attrs; i++)
        {
            HKTreaSureDefine.TreaSureType type = (HKTreaSureDefine.TreaSureType)HKNetWorkMessageBack.ReadByte();
            info.attrList[type] = HKNetWorkMessageBack.ReadLong();
        }
        int goods = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < goods; i++)
        {
            int id = HKNetWorkMessageBack.ReadInt();
            info.goodsList[id] = HKNetWorkMessageBack.ReadInt();
        }
        return info;
    }
}
