/*
 * Applies a skill release sent by the server. It reads the skill id, use type and diamond use
 * count, optionally compares a random value with the client's, and asks the trial manager whether
 * the skill may be used. Only then is the skill released.
 */
using VelbeLio;
using UnityEngine;

public class C_101510_ShiLianReleaseSkill
{
    public static void parseData()
    {
        if (!CommonTools.IsInShilian())
            return;

        var skillId = HKNetWorkMessageBack.ReadByte();
        var type = HKNetWorkMessageBack.ReadByte(); //技能使用类型：0.技能CD后使用 1.消耗钻石使用
        var useNum = HKNetWorkMessageBack.ReadByte(); //消耗钻石使用技能的次数
        HKDebug.Log($"101501释放技能：技能id：{skillId}，使用类型：{((type != 0) ? "消耗钻石" : "CD后") }，消耗钻石使用技能次数：{useNum}", "g", "HKDEBUG");
        // The random value is read whether or not random seed syncing is enabled.
        var random = HKNetWorkMessageBack.ReadShort();
        if (HKDevSystemConfig.RandomSeed) //若开启随机数同步，则比较随机数
        {
            var clientRandom = HKRandom.NextShort();
            if (random != clientRandom)
            {
                Debug.LogError("101510释放技能，客户端随机数和服务器随机数不同");
                return;
            }
        }

        if (!HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().VerifyIsCanUseSkill(skillId, type, useNum))
            return;
        // Type 1 is diamond use, per the comment above; only then is the diamond clear-cooldown
        // count updated before the release.
        if (type == 1)
            HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().ChangeUseDiamondForClearCD(skillId, useNum);
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().ReleaseShilianSkill(skillId);
    }
}
