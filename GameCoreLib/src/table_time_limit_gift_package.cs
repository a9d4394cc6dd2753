/*
 * Holds one row of the time-limited gift package table plus state set at runtime: bought count,
 * remaining seconds and the time those seconds were received. LastCanBuyTimes and TrueLastSeconds
 * derive from that state, and RewardsListOcc filters RewardsList down to the hero's occupation.
 */
using System;
using System.Collections.Generic;


[Serializable]
public class table_time_limit_gift_package
{
    public int id;
    public string name;
    public string name_i18n;
    public string icon;
    public int condition_type;
    public int condition_param;
    public int buy_num;
    public int recharge_shop_id;
    public int limit_time;
    public string rewards;
    public int delay_open_time;
    public string back_img;
    public string gril_img;
    public string o_price;
    public string d_price;

    List<HKWealRewardItemData> rewardsList = new List<HKWealRewardItemData>();

    public int BuyedNum
    {
        get
        {
            return buyedNum;
        }
        set
        {
            buyedNum = value;
        }
    }

    public int LastCanBuyTimes
    {
        get
        {
            // Goes negative if BuyedNum exceeds buy_num, e.g. buy_num 3 and BuyedNum 4 gives -1.
            return buy_num - BuyedNum;
        }
    }
    
    public int LastSeconds
    { 
        get
        {
            return lastSeconds;
        }
        set
        {
            lastSeconds = value;
        }
    }

    public DateTime ReceivedTime
    {
        get
        {
            return receivedTime;
        }
        set
        {
            receivedTime = value;
        }
    }

    public int TrueLastSeconds
    {
        get
        {

            // Subtracts whole seconds elapsed since ReceivedTime from LastSeconds: LastSeconds 600
            // received 90.7 seconds ago gives 600 - 90 = 510; the result turns negative once the
            // time has run out. Elapsed time is measured against local DateTime.Now.
            TimeSpan span = DateTime.Now - ReceivedTime;
            long timeSpan = (long)span.TotalSeconds;
            int lastTime = (int)(LastSeconds - timeSpan);
            return lastTime;
        }
    }

    public List<HKWealRewardItemData> RewardsList { get { return rewardsList; } }

    public List<HKWealRewardItemData> RewardsListOcc
    {
        get
        {
            List<HKWealRewardItemData> rewards = new List<HKWealRewardItemData>();
            for (int i = 0; i < RewardsList.Count; i++)
            {
                // Keeps rewards whose Occ equals the hero's occupation or is -1 regardless of
                // occupation; a new list is built on every read.
                if (RewardsList[i].Occ == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation ||
                    RewardsList[i].Occ == -1)
                {
                    rewards.Add(RewardsList[i]);
                }
            }

            return rewards;
        }
    }

    //额外数据
    //剩余数量 更新为返回的字段
    int buyedNum = 0;
    //剩余时间
    int lastSeconds = 0;
    //获取这个限时礼包的时间，用来校准剩余时间
    DateTime receivedTime;
}
