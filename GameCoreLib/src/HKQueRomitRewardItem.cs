/*
 * A plain holder for one room's coin, experience and item rewards; Items starts as an empty list.
 */
using System.Collections.Generic;

/// <summary>
/// 雀罗秘境一个房间的奖励
/// </summary>
public class HKQueRomitRewardItem
{
    public int Coin;
    public int Exp;
    public List<HKItemDataL> Items = new List<HKItemDataL>();
}
