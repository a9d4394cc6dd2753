/*
 * Reads a ranking list reply from the network stream in a fixed order and stores it. The first
 * byte picks the layout. A 0 fills the 1v1 arena's table and notifies its window. Any other value
 * is a HKRankingListDefine.Type whose rows go to HKRankingDataManager, then to the ranking and
 * dark tower windows if they show that type. Each Read call consumes bytes, so the read order must
 * match the sender exactly.
 */
using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 排行榜数据(the reply to reqRankingListData). The code names no field order, so it is guessed:
/// the ranking type (byte) first, as reqRankingListData(byte) sends it; type 0 is the 1v1 arena's
/// list (its reqRankingListData() sends no type), each row read in the order of RankingData's
/// fields. Any other type: my place (int), then the rows, each read in the order of
/// HKRankingListData_New's fields (those not marked unuse_). Rows come after a short count.
/// </summary>
public class C101310_RankingListData_Back
{
    public static void parseData()
    {
        byte type = HKNetWorkMessageBack.ReadByte();
        if (type == 0)
        {
            ReadArenaRanking();
            return;
        }
        // Any nonzero byte is cast without a range check, so a value with no named member still
        // becomes the key.
        HKRankingListDefine.Type rankType = (HKRankingListDefine.Type)type;
        int myRank = HKNetWorkMessageBack.ReadInt();
        // A count of zero or below reads no rows but still replaces the stored list with an empty
        // one.
        short count = HKNetWorkMessageBack.ReadShort();
        List<HKRankingListData_New> list = new List<HKRankingListData_New>();
        // Each row's fields are read one after another; a field out of place shifts every later
        // read, in this row and the next.
        for (int i = 0; i < count; i++)
        {
            HKRankingListData_New row = new HKRankingListData_New();
            row.rankType = rankType;
            row.Id = HKNetWorkMessageBack.ReadInt();
            row.job = HKNetWorkMessageBack.ReadInt();
            row.rankNum = HKNetWorkMessageBack.ReadInt();
            row.name = HKNetWorkMessageBack.ReadString();
            row.vipLevel = HKNetWorkMessageBack.ReadInt();
            row.onLine = HKNetWorkMessageBack.ReadBool();
            row.level = HKNetWorkMessageBack.ReadInt();
            // power is read as a long, as are shengwuPower, xuetongPower and FaguanPowerValue
            // further down; chongzhiAmount is a float, and the rest are int, string or bool reads.
            row.power = HKNetWorkMessageBack.ReadLong();
            row.mercenId = HKNetWorkMessageBack.ReadInt();
            row.mercenStar = HKNetWorkMessageBack.ReadInt();
            row.mercenPower = HKNetWorkMessageBack.ReadInt();
            row.guildIconId = HKNetWorkMessageBack.ReadInt();
            row.guildName = HKNetWorkMessageBack.ReadString();
            row.guildLevel = HKNetWorkMessageBack.ReadInt();
            row.floorNum = HKNetWorkMessageBack.ReadInt();
            row.tongguanTime = HKNetWorkMessageBack.ReadInt();
            row.seasonJifen = HKNetWorkMessageBack.ReadInt();
            row.turnedPower = HKNetWorkMessageBack.ReadInt();
            row.wingPower = HKNetWorkMessageBack.ReadInt();
            row.zuoqiPower = HKNetWorkMessageBack.ReadInt();
            row.jueweiJifen = HKNetWorkMessageBack.ReadInt();
            row.equipPower = HKNetWorkMessageBack.ReadInt();
            row.shilianModelId = HKNetWorkMessageBack.ReadInt();
            row.shengwuPower = HKNetWorkMessageBack.ReadLong();
            row.xuetongPower = HKNetWorkMessageBack.ReadLong();
            row.chongzhiAmount = HKNetWorkMessageBack.ReadFloat();
            row.FaguanPowerValue = HKNetWorkMessageBack.ReadLong();
            row.ShenyunJifen = HKNetWorkMessageBack.ReadInt();
            row.XiaofeiValue = HKNetWorkMessageBack.ReadInt();
            list.Add(row);
        }
        HKRankingDataManager data = HKSingletonMonoBehaviour<HKRankingDataManager>.GetInstance();
        data.SetRankingListData(rankType, list);
        // myRanking is indexed by type, so each ranking type keeps its own place for the player.
        data.myRanking[rankType] = myRank;

        HKUIManager ui = HKSingletonMonoBehaviour<HKUIManager>.GetInstance();
        HKUIRankingListWindow_New rankWindow = ui.GetWindow<HKUIRankingListWindow_New>(HKUIDefine.WindowType.RankingListWindow);
        // The list window is refreshed only when it is open and showing this same type, so a reply
        // for another type only updates the stored data.
        if (rankWindow != null && HKSingletonMonoBehaviour<HKRankingDataManager_New>.GetInstance().currRankType == rankType)
        {
            rankWindow.ShowRankList(list);
        }
        HKUIDarkTowerWindow towerWindow = ui.GetWindow<HKUIDarkTowerWindow>(HKUIDefine.WindowType.DarkTowerWindow);
        // The dark tower window also gets DarkTower rows, whether or not the list window showed
        // them.
        if (rankType == HKRankingListDefine.Type.DarkTower && towerWindow != null)
        {
            towerWindow.rank.SetData(list);
        }
    }

    private static void ReadArenaRanking()
    {
        HKJingJiChang1V1Manager manager = HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance();
        // Cleared before reading, so an empty reply leaves no old arena rows.
        manager.RankingDataDict.Clear();
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKJingJiChang1V1Define.RankingData row = new HKJingJiChang1V1Define.RankingData();
            row.RankingIndex = HKNetWorkMessageBack.ReadInt();
            row.LastRankingIndex = HKNetWorkMessageBack.ReadInt();
            row.RoleName = HKNetWorkMessageBack.ReadString();
            row.occ = (HKSpriteDefine.HKPlayerState)HKNetWorkMessageBack.ReadInt();
            row.Level = HKNetWorkMessageBack.ReadInt();
            row.CompetitivePoints = HKNetWorkMessageBack.ReadInt();
            row.VictoryTimes = HKNetWorkMessageBack.ReadInt();
            row.DrawTimes = HKNetWorkMessageBack.ReadInt();
            row.LostTimes = HKNetWorkMessageBack.ReadInt();
            // Rows are keyed by RankingIndex, so two rows with the same index keep only the later
            // one.
            manager.RankingDataDict[row.RankingIndex] = row;
        }
        if (manager.window != null)
        {
            manager.RankingList_Back();
        }
    }
}
