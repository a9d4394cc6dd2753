/*
 * Handles a trial battle result by reading round, result code, gold, kill count and exp. It
 * updates the entry count and last mode on the trial manager and collects item rewards into a
 * dictionary. The result window is shown only in the trial scene and only when the result code is
 * not 1.
 */
using System.Collections.Generic;
using VelbeLio;

public class C_101508_ShiLianBattleAward
{
    public static void parseData()
    {
        var round = HKNetWorkMessageBack.ReadByte();
        var result = HKNetWorkMessageBack.ReadByte();
        var gold = HKNetWorkMessageBack.ReadInt();
        var killNum = HKNetWorkMessageBack.ReadShort();
        var exp = HKNetWorkMessageBack.ReadInt();
        // Entry count and last mode are applied before the scene check, so they update even when
        // no window is shown.
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().AddEnterNum(HKNetWorkMessageBack.ReadByte());
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().lastModelId = HKNetWorkMessageBack.ReadByte();
        var dict = new Dictionary<int, int>();
        int num = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < num; i++)
        {
            int itemId = HKNetWorkMessageBack.ReadInt();
            int itemNum = HKNetWorkMessageBack.ReadInt();
            // Dictionary.Add throws an ArgumentException on a repeated item id within one message.
            dict.Add(itemId, itemNum);
        }

        if (HKToolsUtil.GetCurrentSceneNameByRuntime() != "HKScene_ShiLianZhiDi")
            return;

        if (result == 1)
            return;

        HKSingletonMonoBehaviour<HKResultManager>.GetInstance().SetShilianResultWin(round,result,gold,killNum,exp, dict);

    }
}
