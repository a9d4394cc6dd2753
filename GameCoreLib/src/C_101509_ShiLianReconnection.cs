/*
 * Restores trial skill state after a reconnect: it clears the manager's current target, reads each
 * skill's id, use count and remaining cooldown, and hands the list to the trial manager.
 */
using System.Collections.Generic;
using VelbeLio;

public class C_101509_ShiLianReconnection
{
    public static void parseData()
    {
        // The scene check comes before any read, so outside the trial scene nothing in the message
        // is read.
        if (HKToolsUtil.GetCurrentSceneNameByRuntime() != "HKScene_ShiLianZhiDi")
            return;

        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().ClearTarget();

        int num = HKNetWorkMessageBack.ReadByte();
        var skillList = new List<HKShilianReconnectionSkill>();
        for (int i = 0; i < num; i++)
        {
            var skill = new HKShilianReconnectionSkill();
            skill.id = HKNetWorkMessageBack.ReadByte();
            skill.useNum = HKNetWorkMessageBack.ReadByte();
            skill.lastCD = HKNetWorkMessageBack.ReadInt();
            skillList.Add(skill);
        }
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().ReconnectionChangeSkill(skillList);
    }
}
