/*
 * Serializable data row of the syzz_config table. It holds a scene id, red and blue spawn
 * coordinates, boss, camp and crystal monsters with their positions, and coin rewards for success,
 * failure and a daily maximum.
 */
using System;

#region Model

[System.Serializable]
public class table_syzz_config : HKDataModelInterface
{
    public table_syzz_config()
    { }

    #region 属性
    public int id;

    public float born_x_red;

    public float born_y_red;

    public float born_x_blue;

    public float born_y_blue;

    public int scene_id;

    /// <summary>
    /// Buff ids, their spawn points and the monster groups are kept as raw strings, and this class
    /// does not parse them.
    /// </summary>
    public string buff_ids;

    public string buffs_born_points;

    public int monster_boss_id;

    public int monster_camp_id;

    public float monster_boss_x;

    public float monster_boss_y;

    public float monster_group_red_x;

    public float monster_group_red_y;

    public float monster_group_blue_x;

    public float monster_group_blue_y;

    public string monster_group_red;

    public string monster_group_blue;

    public int monster_crystal_id_red;

    public int monster_crystal_id_blue;

    public float monster_crystal_x_red;

    public float monster_crystal_y_red;

    public float monster_crystal_x_blue;

    public float monster_crystal_y_blue;

    public int reward_coin_succ;

    public int reward_coin_failed;

    public int reward_coin_max_day;
    #endregion 属性
    /// <summary>
    /// Ignores both arguments and returns false for every field.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
#endregion
