/*
 * Decodes a kill announcement in the guild fight scene and queues it as a scene message.
 */
using XLua;
using UnityEngine;
using VelbeLio;

[Hotfix]
[LuaCallCSharp]
public class GuildFight_109803_Back {
    public static void parseData()
    {
        HKUIGuildFightSceneMsgModel _msgModel = new HKUIGuildFightSceneMsgModel();
        _msgModel.showJuDianTip = false;
        int _campType = HKNetWorkMessageBack.ReadByte();
        // The camp byte is compared with the local hero's camp, so the hero must exist when this
        // message arrives.
        _msgModel.isFriend = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.campType == _campType;
        _msgModel.killerName = HKNetWorkMessageBack.ReadString();
        _msgModel.killerKillNum = HKNetWorkMessageBack.ReadInt();
        _msgModel.slainName = HKNetWorkMessageBack.ReadString();
        _msgModel.slainKillNum = HKNetWorkMessageBack.ReadInt();
        HKRequestGuildFightManager.AddGuildFightSceneMsgModel(_msgModel);
    }
}
