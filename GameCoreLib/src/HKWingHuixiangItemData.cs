/*
 * Wraps one wing_groups row and parses its wing_group_ids text into a list of integer wing ids
 * once, in the constructor. HuixiangState and AddProStr are public fields that this class leaves
 * at their defaults.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 翅膀汇象：一组翅膀（wing_group_ids）都达到wing_group_level时可以激活，激活后加上group_props的属性
/// </summary>
public class HKWingHuixiangItemData
{
    private table_wing_groups data;
    private List<int> wingIdsList = new List<int>();

    /// <summary>
    /// 汇象状态
    /// </summary>
    public WingHuixiangState HuixiangState = WingHuixiangState.WingHuixiangUnReach;

    /// <summary>
    /// 属性加成的显示文字
    /// </summary>
    public string AddProStr = string.Empty;

    public HKWingHuixiangItemData(table_wing_groups _data)
    {
        data = _data;
        // A null row or an empty id text leaves the list empty rather than failing.
        if (null != _data && !string.IsNullOrEmpty(_data.wing_group_ids))
        {
            // The separator of wing_group_ids is not known; any of '#', ',', '|', '_' splits it.
            foreach (string s in _data.wing_group_ids.Split(new char[] { '#', ',', '|', '_' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int id;
                // Entries that are not integers are skipped, so "12#x#14" yields [12, 14].
                if (int.TryParse(s.Trim(), out id))
                {
                    wingIdsList.Add(id);
                }
            }
        }
    }

    /// <summary>
    /// 汇象组id
    /// </summary>
    public int Id
    {
        // A null row gives id 0 instead of throwing.
        get { return null != data ? data.id : 0; }
    }

    public table_wing_groups Data
    {
        get { return data; }
    }

    /// <summary>
    /// 组里的翅膀id
    /// </summary>
    public List<int> WingIdsList
    {
        get { return wingIdsList; }
    }
}
