/*
 * Builds one seven-day welfare entry from a table_wel_seven_day row. The constructor keeps the row
 * and its id, then parses the row's items string into item rewards and its avatar string into
 * avatar rewards. Both stored lists are filled once at construction and are not refilled later.
 * RewardsList and AvatarsList build a new list on each call, holding only entries whose Occ equals
 * the current hero's occupation or is -1; the entries themselves are shared with the stored lists.
 * ReceiveState starts as CannotReceive and changes only through its setter.
 */
using System.Collections.Generic;

public class HKWealSevenDaysDataItem
{
    public HKWealSevenDaysDataItem(table_wel_seven_day _sevelDayData)
    {
        // A null row returns early, leaving Data null, Id 0 and both lists empty rather than
        // throwing.
        if (_sevelDayData==null)
        {
            return;
        }
        data = _sevelDayData;
        id = _sevelDayData.id;
        // Both parse steps read data, so it must be assigned before they run.
        SetRewardDatas();
        SetRewardAvatarData();
    }


    private int id;
    public int Id
    {
        get
        {
            return id;
        }
    }

    private table_wel_seven_day data;
    public table_wel_seven_day Data
    {
        get
        {
            return data;
        }
    }

    /// <summary>
    /// 奖励物品列表
    /// </summary>
    private List<HKWealRewardItemData> rewardsList = new List<HKWealRewardItemData>();
    //1|2#2#0|3#3#1|4#4#2
    public List<HKWealRewardItemData> RewardsList
    {
        get
        {
            List<HKWealRewardItemData> tempList = new List<HKWealRewardItemData>();
            for (int i = 0; i < rewardsList.Count; i++)
            {
                // The hero is looked up through the singleton sprite manager for every entry on
                // each call, so Hero and its Data must exist whenever this getter runs.
                if (rewardsList[i].Occ == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation
                    || rewardsList[i].Occ == -1)
                {
                    tempList.Add(rewardsList[i]);
                }
            }
            return tempList;
        }
    }

    /// <summary>
    /// 激活时装奖励列表
    /// </summary>
    private List<HKWealRewardAvatarItemData> avatarsList = new List<HKWealRewardAvatarItemData>();
    //1#193
    public List<HKWealRewardAvatarItemData> AvatarsList
    {
        get
        {
            List<HKWealRewardAvatarItemData> tempList = new List<HKWealRewardAvatarItemData>();
            for (int i = 0; i < avatarsList.Count; i++)
            {
                // Same occupation filter as RewardsList, applied to the avatar entries.
                if (avatarsList[i].Occ == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation
                    || avatarsList[i].Occ == -1)
                {
                    tempList.Add(avatarsList[i]);
                }
            }
            return tempList;
        }
    }


    private WealReceiveState receiveState = WealReceiveState.CannotReceive;
    public WealReceiveState ReceiveState
    {
        get
        {
            return receiveState;
        }
        set
        {
            receiveState = value;
        }
    }


    /// <summary>
    /// 解析奖励物品
    /// </summary>
    private void SetRewardDatas()
    {
        if (!string.IsNullOrEmpty(data.items))
        {
            // Entries are '|'-separated, and each must split on '#' into exactly three parts: id,
            // count and occupation. For example, "5#10#-1|7#1" yields one reward (id 5, count 10,
            // any occupation) and skips "7#1".
            string[] temp = data.items.Split('|');
            if (temp.Length>0)
            {
                for (int i = 0; i < temp.Length; i++)
                {
                    string tempValue = temp[i];
                    string[] temp2 = tempValue.Split('#');
                    if (temp2.Length==3)
                    {
                        // int.Parse throws a FormatException on a non-numeric part, which aborts
                        // the constructor partway through.
                        HKWealRewardItemData itemData = new HKWealRewardItemData(int.Parse(temp2[0]), int.Parse(temp2[1]),int.Parse(temp2[2]));
                        if (itemData!=null)
                        {
                            rewardsList.Add(itemData);
                        }
                    }
                }
            }
        }
    }

    private void SetRewardAvatarData()
    {
        if (!string.IsNullOrEmpty(data.avatar))
        {
            string[] temp = data.avatar.Split('|');
            if (temp.Length > 0)
            {
                for (int i = 0; i < temp.Length; i++)
                {
                    string tempValue = temp[i];
                    string[] temp2 = tempValue.Split('#');
                    // Avatar entries need exactly two '#' parts; the first is passed on unparsed
                    // as a string, and the second is parsed as an int.
                    if (temp2.Length == 2)
                    {
                        HKWealRewardAvatarItemData itemData = new HKWealRewardAvatarItemData(temp2[0], int.Parse(temp2[1]));
                        if (itemData != null)
                        {
                            // Each avatar entry is handed the whole row through
                            // SetModelPosRotValues before it is stored.
                            itemData.SetModelPosRotValues(data);
                            avatarsList.Add(itemData);
                        }
                    }
                }
            }
        }
    }
}
