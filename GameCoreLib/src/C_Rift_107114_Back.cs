/*
 * Decodes a reward summary into an HKUIRiftRewardModel and shows it through
 * HKRequestRiftManager.ShowRiftRewardWin. Each flag is a single byte, and only the value 1 counts
 * as true.
 */
using VelbeLio;
using UnityEngine;
using XLua;

public class C_Rift_107114_Back
{
    public C_Rift_107114_Back()
    {
    }

    public static void parseData()
    {
        HKUIRiftRewardModel model = new HKUIRiftRewardModel();
        model.id = HKNetWorkMessageBack.ReadInt();
        model.isHightHurt = HKNetWorkMessageBack.ReadByte() == 1;
        model.isHaveHightHurtReward = HKNetWorkMessageBack.ReadByte() == 1;
        // The reward count is one byte, so at most 255 id/count pairs follow. A count of zero
        // leaves the list empty.
        byte num = HKNetWorkMessageBack.ReadByte();
        model.hightHurtRewardList.Clear();
        for (int i = 0; i < num; i++)
        {
            int id = HKNetWorkMessageBack.ReadInt();
            int num3 = HKNetWorkMessageBack.ReadInt();
            model.hightHurtRewardList.Add(new HKParseItemModel(id, num3));
        }
        // Rank and the remaining flags come after the pairs, so they can only be read once the
        // loop has finished.
        model.rank = HKNetWorkMessageBack.ReadInt();
        model.isHaveRankRewardNum = HKNetWorkMessageBack.ReadByte() == 1;
        model.isLastKilled = HKNetWorkMessageBack.ReadByte() == 1;
        model.isHaveLastKilledRewardNum = HKNetWorkMessageBack.ReadByte() == 1;
        HKRequestRiftManager.ShowRiftRewardWin(model);
    }
}
