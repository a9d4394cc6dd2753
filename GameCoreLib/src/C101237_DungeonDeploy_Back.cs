using VelbeLio;

/// <summary>
/// 放置模型(the reply to DungeonDeploy), read as the request sends it (a guess): model type (byte),
/// room (byte), the cell (two shorts), then the model id (an int for a mercenary, type 0). A
/// mercenary placed is marked as in the dungeon at that cell.
/// </summary>
public class C101237_DungeonDeploy_Back
{
    public static void parseData()
    {
        int modelType = HKNetWorkMessageBack.ReadByte();
        int roomId = HKNetWorkMessageBack.ReadByte();
        int indexH = HKNetWorkMessageBack.ReadShort();
        int indexV = HKNetWorkMessageBack.ReadShort();
        if (modelType != 0)
        {
            return;
        }
        HKMercenBaseData mercen = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(HKNetWorkMessageBack.ReadInt());
        if (mercen != null)
        {
            mercen.m_roomId = roomId;
            mercen.m_indexH = indexH;
            mercen.m_indexV = indexV;
        }
    }
}
