using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 每日必做领取模块奖励返回 (LiveNessItemReward): the reward of one liveness activity taken; the
/// reward row of that activity at the hero's level (HKLivenessRewardDataManager.
/// GetDataByActiveIDAndLevel) shows in the reward window, its items for the hero's occupation or for
/// every one (occ -1). Field order guessed (no code names it): the liveness id (int, as
/// the request sends it).
/// </summary>
public class C100844_LiveNessItemReward_Back
{
    public static void parseData()
    {
        int _liveNessId = HKNetWorkMessageBack.ReadInt();
        HKSpriteData _hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        table_liveness_reward _reward = DataBaseManager<HKLivenessRewardDataManager, table_liveness_reward>.GetInstance().GetDataByActiveIDAndLevel(_liveNessId, _hero.level);
        List<HKItemDataL> _items = new List<HKItemDataL>();
        for (int i = 0; i < _reward.Rewards.Count; i++)
        {
            RewardItem _rewardItem = _reward.Rewards[i];
            if (_rewardItem.occ != -1 && _rewardItem.occ != _hero.occupation)
            {
                continue;
            }
            HKItemDataL _item = new HKItemDataL();
            _item.itemModelId = _rewardItem.itemId;
            _item.num = _rewardItem.num;
            _items.Add(_item);
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow).SetItems(_items);
    }
}
