/*
 * Holds one daily reward goal's progress and claim state; it can be claimed only while unclaimed
 * and once currNum reaches maxNum.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
/*** 开拓者活动-奖励条目ui内容
*/
[Hotfix]
public class HKUIHuntKillDayRewardModel
{
    public int id;//编号
    public int currNum;//当前进度
    public int maxNum;//最大进度
    public bool received;//是否领取
    public Dictionary<int, int> rewards = new Dictionary<int, int>(); //奖励列表
    
    public bool iscanReceive => !received && (currNum >= maxNum); //是否可以领取的标志
}
