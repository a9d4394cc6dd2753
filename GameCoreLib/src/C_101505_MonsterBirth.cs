/*
 * Handles a monster wave packet: it reads round info, checks that the stage id still matches the
 * trial manager, then rebuilds the monster and elite drop lists and the current round reward
 * totals. Each drop list is a list of waves, and each wave is a list of items read as id and count
 * int pairs. The round display and the special monster tip are updated only when the trial scene
 * is loaded and no boss has spawned.
 */
using VelbeLio;
using System.Collections.Generic;
using UnityEngine;

public class C_101505_MonsterBirth
{
    static public void parseData()
    {
        // Round, max round and special monster level are each read as one byte.
        short round = HKNetWorkMessageBack.ReadByte();
        int maxRound = HKNetWorkMessageBack.ReadByte();
        int specialMonsterLevel = HKNetWorkMessageBack.ReadByte();

        var play = HKGuanQiaPlay.Instance.data;
        // When play data is null or the stage ids differ, the method returns before anything is
        // cleared or read further.
        if(play == null || play.guanQiaId != HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().guanQiaId)
        {
            HKDebug.LogBlue("当前关卡id错误", "HKDEBUG");
            return;
        }

        // Reward totals are cleared once here and then fed from both the monster and elite
        // sections, so they cover the whole round.
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().currRoundReward.Clear();

        //depose monster drop
        int monsterWaveCount = HKNetWorkMessageBack.ReadByte();
        play.MonsterDrops.Clear();
        // Example: a wave count of 2, then item counts 1 and 0, yields two waves, the first
        // holding one item and the second empty.
        for (int i = 0; i < monsterWaveCount; i++)
        {
            int count = HKNetWorkMessageBack.ReadByte();
            var item = new List<Item>();
            for (int k = 0; k < count; k++)
            {
                var drop = new Item();
                drop.id = HKNetWorkMessageBack.ReadInt();
                drop.num = HKNetWorkMessageBack.ReadInt();
                HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SetCurrRoundReward(drop.id, drop.num);
                item.Add(drop);
            }
            play.MonsterDrops.Add(item);
        }

        //depose elite drop
        play.EliteDrops.Clear();
        // The elite section has the same layout as the monster section, with its own wave count
        // byte.
        monsterWaveCount = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < monsterWaveCount; i++)
        {
            int count = HKNetWorkMessageBack.ReadByte();
            var item = new List<Item>();
            for (int k = 0; k < count; k++)
            {
                var drop = new Item();
                drop.id = HKNetWorkMessageBack.ReadInt();
                drop.num = HKNetWorkMessageBack.ReadInt();
                HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SetCurrRoundReward(drop.id, drop.num);
                item.Add(drop);
            }
            play.EliteDrops.Add(item);
        }

        // Drop data is stored even outside the trial scene; only the UI updates below are skipped.
        if (HKToolsUtil.GetCurrentSceneNameByRuntime() != "HKScene_ShiLianZhiDi")
            return;

        if (HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().bossBirth)
            return;

        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SetValue(round, maxRound);
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().ShowSpecialMonsterTip(specialMonsterLevel);
    }
}
