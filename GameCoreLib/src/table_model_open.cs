using System;
using System.Collections.Generic;

/// <summary>
/// When a module (feature) opens and how it is shown.
/// </summary>
[Serializable]
public class table_model_open : HKDataModelInterface
{
    public int id;
    public int model_id;
    public string model_name_i18n;
    public string model_icon;
    public string model_pic;
    public int model_window_id;
    public int order_id;
    public int unlock_level;
    public int done_task;
    public int is_advance;
    public int is_open_trailer;
    public string tip_title_i18n;
    public string tip_desc_i18n;
    // Output description shown on the system card (产出描述).
    public string chanchu_des_i18n;
    // Preview of the coming module: icon and text shown before it unlocks.
    public string ready_unlock_icon;
    public string ready_unlock_des_i18n;
    // Reward item ids shown for the module, '#'-separated (HKUIQueromitCityWindow).
    public string show_reward;
    // Rewards of the system card, "itemId#num#occ&..." (column name is a guess).
    public string reward_items;

    /// <summary>The module this row opens (model_id as the module enum).</summary>
    public HKModuleDefine.moduleType moduleType
    {
        get { return (HKModuleDefine.moduleType)model_id; }
    }

    /// <summary>Runtime flag kept by HKTishengDataManager: the module can be advanced now.</summary>
    [NonSerialized]
    public bool IsCanAdvance;

    [NonSerialized]
    private List<RewardItem> rewards;

    /// <summary>
    /// reward_items parsed once into reward items (entries for another occupation than the hero's
    /// are left out).
    /// </summary>
    public List<RewardItem> Rewards
    {
        get
        {
            if (rewards != null) return rewards;
            rewards = new List<RewardItem>();
            if (string.IsNullOrEmpty(reward_items)) return rewards;
            int heroOcc = HKVipDataManager.HeroOccupation();
            foreach (string part in reward_items.Split('&'))
            {
                string[] f = part.Split('#');
                int id, num, occ = 0;
                if (f.Length < 2 || !int.TryParse(f[0], out id) || !int.TryParse(f[1], out num)) continue;
                if (f.Length > 2) int.TryParse(f[2], out occ);
                if (occ != 0 && heroOcc != 0 && occ != heroOcc) continue;
                rewards.Add(new RewardItem(id, num) { occ = occ });
            }
            return rewards;
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
