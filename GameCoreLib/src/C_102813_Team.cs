/*
 * Builds the abyss rival list from a one-byte count followed by each player's name, occupation
 * byte and long power. Each player becomes a model with a new avatar object. The finished list
 * replaces the data manager's rival list, so a count of zero leaves it empty.
 */
using VelbeLio;
using System.Collections.Generic;
using UnityEngine;
using XLua;
/// <summary>
/// 获取多人深渊玩家列表
/// </summary>
[Hotfix]
public class C_102813_Team
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadByte();
        List<HKUITeamInfoPlayerModel> list = new List<HKUITeamInfoPlayerModel>();
        for (int i = 0; i < count; i++)
        {
            string name = HKNetWorkMessageBack.ReadString();
            int roleOccId = HKNetWorkMessageBack.ReadByte();
            long power = HKNetWorkMessageBack.ReadLong();

            HKUITeamInfoPlayerModel playerModel = new HKUITeamInfoPlayerModel();
            playerModel.playerAvtarVo = new HKPlayerAvatarVo();
            playerModel.playerAvtarVo.occ_id = roleOccId;
            playerModel.playerAvtarVo.name_i18n = name;
            playerModel.playerAvtarVo.power = power;

            list.Add(playerModel);
        }
        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().rivalList = list;
    }
}
