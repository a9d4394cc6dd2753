using System.Collections.Generic;
using VelbeLio;

/// <summary>
/// 攻打地牢(the reply to DungeonAttack): the battle server's fight id (int, a guess: m_battleId is
/// "received when the fight starts"), then the attacked lair's layout (a guess, in the order of
/// HKDungeonModelBaseData's fields): a byte count of rooms, each room's id (byte) and its byte count
/// of models, each model's type (byte: 0 mercenary, 1 trap), id (int), trap type (byte), cell (two
/// shorts) and gold (int); a room with no model is an empty room. The attack begins with a fresh
/// stage record (its time is the win window's, as an instance entry's) and the dungeon scene loads.
/// </summary>
public class C101225_DungeonAttack_Back
{
    public static void parseData()
    {
        HKDungeonNetData data = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance();
        data.m_battleId = HKNetWorkMessageBack.ReadInt();
        HKDungeonModelData layout = new HKDungeonModelData();
        int rooms = HKNetWorkMessageBack.ReadByte();
        for (int i = 0; i < rooms; i++)
        {
            int roomId = HKNetWorkMessageBack.ReadByte();
            Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData> cells = new Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData>();
            int models = HKNetWorkMessageBack.ReadByte();
            for (int j = 0; j < models; j++)
            {
                HKDungeonModelBaseData model = new HKDungeonModelBaseData();
                model.m_modelType = HKNetWorkMessageBack.ReadByte();
                model.m_modelId = HKNetWorkMessageBack.ReadInt();
                model.m_trapType = (HKDungeonNetData.TrapType)HKNetWorkMessageBack.ReadByte();
                model.m_roomId = roomId;
                model.m_indexH = HKNetWorkMessageBack.ReadShort();
                model.m_indexV = HKNetWorkMessageBack.ReadShort();
                model.m_gold = HKNetWorkMessageBack.ReadInt();
                cells[new KeyValuePair<int, int>(model.m_indexH, model.m_indexV)] = model;
            }
            layout.m_dungeonModeDic[roomId] = cells;
        }
        if (data.m_dungeonAttackData != null)
        {
            data.m_dungeonAttackData.m_dungeonModelData = layout;
        }
        data.m_attackDungeon = true;
        HKGuanQiaPlay.Instance.data = new GuanQiaPlayData();
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_Dungeon");
    }
}
