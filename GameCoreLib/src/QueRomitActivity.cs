/*
 * Handles two QueRomit replies. The enter-request result byte goes straight to
 * QueRomitManager.OnGetCityInfo_Back. The map reply replaces the manager's Map, fills it from the
 * message and then loads the HKScene_QueRomit scene.
 */
using System;
using System.Linq;
using UnityEngine;
using VelbeLio;
using ElnoDex;

/// <summary>
/// 申请进入确罗米特
/// </summary>
public class C101601_ApplayEnterQueRomit
{
    public static void parseData()
    {
        byte result = HKNetWorkMessageBack.ReadByte();
        //result=1,表示可以前往，开启协助，模拟收到了101602

        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().OnGetCityInfo_Back(result);
    }
}

/// <summary>
/// 奎罗米特地图数据
/// </summary>
public class C101602_QueRomitMapInfoBack
{
    public static void parseData()
    {
        // The local map refers to this new object, so every field set below lands on the manager's
        // Map.
        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map = new QueRomitMapInfo();
        QueRomitMapInfo map = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map;

        map.CurrentRoomLevel = HKNetWorkMessageBack.ReadByte();
        map.CurrentIndex = HKNetWorkMessageBack.ReadByte();
        map.NextNumber = HKNetWorkMessageBack.ReadByte();
        map.NextDiamond = HKNetWorkMessageBack.ReadShort();//钻石/次
        // The board starts from the dice the hero holds (property 骰子次数); the buy reply (101605) sets it after.
        map.RemainingNumber = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.queromitDiceTimes;

        HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().ReSet();

        //节点信息
        string line = HKNetWorkMessageBack.ReadString();//1|2|1|4|5|8|9|9
        // The node string holds pipe-separated trigger ids, and each piece's Index is its
        // position. For example, "1|2|1" gives nodes with indexes 0, 1 and 2. A piece that fails
        // to parse is logged and skipped, but its position still counts, so later indexes keep
        // their places.
        string[] triggers = line.Split('|');

        if (triggers.Length == 0)
        {
            HKDebug.Error("阿强傻逼，返回的奎罗米特地图节点信息不对.信息是：" + line);
        }
        else
        {
            for (int i = 0; i < triggers.Length; i++)
            {
                QueRomitTriggerNode node = new QueRomitTriggerNode();
                node.Index = i;

                if (!int.TryParse(triggers[i], out node.TriggerId))
                {
                    HKDebug.Error("阿强傻逼，返回的奎罗米特地图节点信息不对.信息是：" + line);
                }
                else
                {
                    map.Nodes.Add(node);
                }
            }

        }

        //奖励
        int count = HKNetWorkMessageBack.ReadByte();

        for (int i = 0; i < count; i++)
        {
            // Rewards are keyed from 1, so the entry read at loop step i is stored under key i+1.
            map.Rewards.Add(i + 1, new HKQueRomitRewardItem());
            HKQueRomitRewardItem rewardItem = map.Rewards[i + 1];

            rewardItem.Coin = HKNetWorkMessageBack.ReadInt();
            rewardItem.Exp = HKNetWorkMessageBack.ReadInt();
            line = HKNetWorkMessageBack.ReadString();

            // Items are split on '#'. A string without one is packed as a single item.
            if (line.Contains("#"))
            {
                string[] itemStrs = line.Split('#');

                foreach (string str in itemStrs)
                {
                    rewardItem.Items.Add(QueRomitManager.PackItem(str));
                }
            }
            else
            {
                rewardItem.Items.Add(QueRomitManager.PackItem(line));
            }

            HKDebug.Log("房间" + (i + 1) + "，金币：" + rewardItem.Coin + ". 经验:" + rewardItem.Exp + ". 物品：", "g");
        }


        //666

        map.Dice_666 = HKNetWorkMessageBack.ReadShort();


        HKDebug.Log("赋值完了后", "g");
        foreach (var kvp in map.Rewards)
        {
            HKQueRomitRewardItem _item = kvp.Value;
            int _i = kvp.Key;
            HKDebug.Log("房间" + _i + "，金币：" + _item.Coin + ". 经验:" + _item.Exp + ". 物品：", "g");
        }






        // The scene loads only after the dice value and all rewards have been read from the
        // message.
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_QueRomit");
    }
}
