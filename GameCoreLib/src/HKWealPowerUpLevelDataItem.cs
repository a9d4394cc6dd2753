/*
 * Wraps one row of table_wel_power_uplevel for the power and level-up gifts. The constructor
 * copies the row's id and the row itself, then parses its items text into RewardsList.
 * ReceiveState starts as CannotReceive and can be set from outside. A null row leaves Id at 0,
 * Data null and the list empty.
 */
using System.Collections.Generic;

public class HKWealPowerUpLevelDataItem
{
    private int id;
    public int Id
    {
        get
        {
            return id;
        }
    }
    table_wel_power_uplevel data= null;
    public table_wel_power_uplevel Data
    {
        get
        {
            return data;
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
    private List<HKWealRewardItemData> rewardsList = new List<HKWealRewardItemData>();
    public List<HKWealRewardItemData> RewardsList
    {
        get
        {
            return rewardsList;
        }
    }
    public HKWealPowerUpLevelDataItem(table_wel_power_uplevel _data)
    {
        if (_data == null)
            return;
        id = _data.id;
        data = _data;
        SetRewardsData();
    }
    void SetRewardsData()
    {
        if (data == null)
            return;
        if (!string.IsNullOrEmpty(data.items))
        {
            // Items text is "a#b|a#b": "1001#5|1002#10" gives two entries, built from (1001, 5)
            // and (1002, 10); pieces without exactly one '#' are skipped.
            string[] items = data.items.Split('|');
            if (items.Length > 0)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    string tmpStr = items[i];
                    string[] preItems = tmpStr.Split('#');

                    if (preItems.Length == 2)
                    {
                        HKWealRewardItemData tmpData = new HKWealRewardItemData(int.Parse(preItems[0]), int.Parse(preItems[1]));
                        if (tmpData != null)
                        {
                            rewardsList.Add(tmpData);
                        }
                    }
                }
            }
        }
    }
}
