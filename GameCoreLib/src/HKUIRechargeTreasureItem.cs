/*
 * One reward tier in the treasure grid: it shows the tier's first reward item and its minimum
 * participant count, colored by whether the current total meets it, plus an arrow toward the next
 * tier.
 */
using UnityEngine;
using XLua;

public class HKUIRechargeTreasureItem : MonoBehaviour
{
    public HKUIItem item;
    public UILabel labelNum;
    public UISprite spriteJiantou;

    table_recharge_duobao currData;

    public void SetData(table_recharge_duobao _data)
    {
        currData = _data;
        var rewardList = CommonTools.ParseItemConfig(currData.reward_items);
        // Only the first parsed reward is shown.
        var reward = rewardList[0];
        item.SetData(reward.itemId, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.DailyRechargeWindow)
            .SetItemCountAlone(reward.num, true);

        // Example: a total of 40 against a role_min of 50 picks H_D53448, and a total of 50 or
        // more picks H_1ECD9B.
        var num = HKSingletonMonoBehaviour<HKDailyRechargeDataManager>.GetInstance().RechargeTreasuerAllNum < currData.role_min
            ? HKFontColorDefine.H_D53448
            : HKFontColorDefine.H_1ECD9B;

        labelNum.text = string.Format("[{1}] {0} participants", currData.role_min, num);
        // The arrow is turned back on each time, so a pooled item that was last in an earlier fill
        // shows it again.
        ShowSpriteJiantou(true);
    }

    public void ShowSpriteJiantou(bool _b)
    {
        CommonTools.SetActive(spriteJiantou, _b);
    }
}
