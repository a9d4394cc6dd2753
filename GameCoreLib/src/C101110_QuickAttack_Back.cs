using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 扫荡(the reply to reqQuickAttack): the sweep's rewards, in the order of
/// HKInstanceQuickAttackReward's fields (a guess): the stage (short, as requested), its entries
/// today, coins, exp, then the items and the flipped-card items (each a short count of id/count
/// int pairs) and the sweeps done (byte). Kept by stage in m_quickAttackRewardDic; the stage's
/// entries are updated.
/// </summary>
public class C101110_QuickAttack_Back
{
    public static void parseData()
    {
        HKInstanceQuickAttackReward reward = new HKInstanceQuickAttackReward();
        reward.m_instanceId = HKNetWorkMessageBack.ReadShort();
        reward.m_enterNum = HKNetWorkMessageBack.ReadInt();
        reward.m_coinCount = HKNetWorkMessageBack.ReadInt();
        reward.m_expCount = HKNetWorkMessageBack.ReadInt();
        ReadItems(reward.m_itemIdList);
        reward.m_itemCount = reward.m_itemIdList.Count;
        ReadItems(reward.m_fangpaiItemList);
        reward.m_quickAttackNum = HKNetWorkMessageBack.ReadByte();
        HKChapterDataManager chapter = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance();
        chapter.m_quickAttackRewardDic[reward.m_instanceId] = reward;
        HKFuBenItemData fuben = chapter.GetFuBenDatById(reward.m_instanceId);
        if (fuben != null)
        {
            fuben.enterNum = reward.m_enterNum;
        }
    }

    private static void ReadItems(List<KeyValuePair<int, int>> _list)
    {
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            int id = HKNetWorkMessageBack.ReadInt();
            _list.Add(new KeyValuePair<int, int>(id, HKNetWorkMessageBack.ReadInt()));
        }
    }
}
