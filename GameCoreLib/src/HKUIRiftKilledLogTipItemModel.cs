/*
 * Plain data for one kill-log row; rewardItems starts as an empty list rather than null.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIRiftKilledLogTipItemModel
{
    public long time;
    public string name;
    public List<int> rewardItems = new List<int>();
}
