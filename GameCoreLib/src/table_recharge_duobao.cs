/*
 * Declares the serializable row type for the recharge duobao table, along with plain data holders
 * for first-recharge reward items, their descriptions, and the model's avatar, position, angle and
 * scale. Several of these holders carry an occ value beside their data.
 */
using System;

[Serializable]
public class table_recharge_duobao : HKDataModelInterface
{
    public int id;
    public int open_round;
    public int day;
    public int role_min;
    public int use_item_id;
    public string join_reward_items;
    public string reward_items;

    /// <summary>
    /// Returns false for every field name and value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}

public class HKRechargeFirstRewardItem
{
    public int itemId;
    public int count;
    public int occ;

    public HKRechargeFirstItemDes itemDes;
}

public class HKRechargeFirstItemDes
{
    public string desTitle;
    public string desContent;
}

public class HKRechargeFirstModel
{
    public string modelAvatar;
    public int occ;
    public bool isEquip;
    public HKRechargeFirstPosition modelPos;
    public HKRechargeFirstPosition modelAngle;
    public HKRechargeFirstScale modelScale;
}

public class HKRechargeFirstPosition
{
    public float x;
    public float y;
    public float z;
    public int occ;
}

public class HKRechargeFirstScale
{
    public float value;
    public int occ;
}
