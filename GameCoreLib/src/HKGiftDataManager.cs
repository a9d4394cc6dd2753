/*
 * HKGiftData holds one day's gift: diamond and gold amounts, a claim state, and items parsed from
 * a text list. HKGiftDataManager keeps the list of days and answers lookups by day and whether any
 * gift is claimable.
 */
using System.Collections.Generic;
using System;

public class HKGiftData {

    public int day = 0;   //礼包是第几天的
    public List<KeyValuePair<int, int>> itemList = new List<KeyValuePair<int, int>>(); ////物品列表 gift_item_str = "10001*50;10002*1"   物品id*数量 
    public int state = 0;      //0 可领取，1领取过，2未到领取时间
    public int diamond = 0;    //fragment * 钻石
    public int gold = 0;       //fragment * 银币

    public string giftItemStr
    {
        set
        {
            // Setting the property appends parsed pairs to itemList without clearing it, so a
            // second assignment adds to the first.
            parseGift(value);
        }
    }

    public void parseGift(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            return;
        }
        HKDebug.Log("登录礼包:" + _str, "g", "HKDEBUG");
        // Empty segments, such as those left by a trailing ';', are skipped. A segment without
        // '*', or with non-numeric parts, makes the indexing or int.Parse throw.
        string[] _list = _str.Split(';');
        for (int i = 0; i < _list.Length; i++)
        {
            if (string.IsNullOrEmpty(_list[i]))
            {
                continue;
            }
            string[] _p = _list[i].Split('*');
            itemList.Add(new KeyValuePair<int, int>(int.Parse(_p[0]), int.Parse(_p[1])));
        }
    }
}

public class HKGiftDataManager : HKSingletonMonoBehaviour<HKGiftDataManager> {

    public List<HKGiftData> giftDataList = new List<HKGiftData>();
    public int giftNum;          //服务器返回礼品包个数

    /// <summary>
    /// 获取对应天数的礼包数据
    /// </summary>
    /// <param name="day"></param>
    /// <returns></returns>
    public HKGiftData GetGiftByDay(int day)
    {
        for (int i = 0; i < giftDataList.Count; i++)
        {
            if (giftDataList[i].day == day)
            {
                // The first gift with a matching day is returned, and null is returned when no
                // gift has that day.
                return giftDataList[i];
            }
        }
        return null;
    }

    public bool HasActiveGift()
    {
        for (int i = 0; i < giftDataList.Count; i++)
        {
            if (giftDataList[i].state == 0)
            {
                // Returns true as soon as any gift has state 0, the claimable state.
                return true;
            }
        }
        return false;
    }

}
