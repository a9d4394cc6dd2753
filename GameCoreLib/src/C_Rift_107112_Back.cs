/*
 * Fills an HKUITeamSceneMaxHurtPlayer from the message in a fixed order (int, string, byte, short,
 * byte) and hands it to HKRequestTeamManager.TeamSceneBossReviveCDBack.
 */
using VelbeLio;
using UnityEngine;
using XLua;

public class C_Rift_107112_Back
{
    public C_Rift_107112_Back()
    {
    }

    public static void parseData()
    {
        HKUITeamSceneMaxHurtPlayer uisceneMaxHurtPlayer = new HKUITeamSceneMaxHurtPlayer();
        uisceneMaxHurtPlayer.bossReviveCD = HKNetWorkMessageBack.ReadInt();
        uisceneMaxHurtPlayer.name = HKNetWorkMessageBack.ReadString();
        uisceneMaxHurtPlayer.occ = HKNetWorkMessageBack.ReadByte();
        // Level is read as a short, unlike the byte fields around it, so its width must match the
        // message or vipLevel is misread.
        uisceneMaxHurtPlayer.level = HKNetWorkMessageBack.ReadShort();
        uisceneMaxHurtPlayer.vipLevel = HKNetWorkMessageBack.ReadByte();
        HKRequestTeamManager.TeamSceneBossReviveCDBack(uisceneMaxHurtPlayer);
    }
}
