using VelbeLio;

/// <summary>
/// 通过空房间: the server tells that the attacking hero passed an empty room of the attacked lair:
/// the room's id (a byte, as the deploy request sends a room). The id 101232 is a guess (a free id
/// of the lair's 1012xx group; the code names none), and so is the layout. The room counts as
/// cleared (HKDungeonNetData.DefeatEmptyRoom).
/// </summary>
public class C101232_DungeonDefeatEmptyRoom_Back
{
    public static void parseData()
    {
        int roomId = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().DefeatEmptyRoom(roomId);
    }
}
