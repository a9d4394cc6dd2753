using System;
using System.Collections.Generic;

/// <summary>
/// One activity: its name, times and rules.
/// </summary>
[Serializable]
public class table_activity : HKDataModelInterface
{
    public int id;
    public string name_i18n;
    public string icon;
    public int activity_model_id;
    public int activity_count;
    public string time_des;
    public string time_region;
    public string role_num_limit_desc_i18n;
    public string rules_desc_i18n;
    // Reward item ids shown for the activity, '#'-separated (column name is a guess).
    public string reward_items;
    // The activity's type (the tanlan rows use 7, the time-limited kind) and the tanlan
    // config id it belongs to; both column names are guesses from the lookup that reads them.
    public int type;
    public int tanlan_id;

    /// <summary>The reward item ids of reward_items, in order; empty when the column is empty.</summary>
    public List<int> RewardItem
    {
        get
        {
            List<int> ids = new List<int>();
            if (string.IsNullOrEmpty(reward_items)) return ids;
            foreach (string part in reward_items.Split('#'))
            {
                int id;
                if (int.TryParse(part, out id)) ids.Add(id);
            }
            return ids;
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
