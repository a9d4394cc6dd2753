/*
 * Handles a reconnection reply about transformation: reads a signed-byte state, a sprite id and a
 * time in that order, then passes all three to the reconnection manager.
 */
using VelbeLio;

/// <summary>
/// C100925_NetReconnection_BianshenCD_Back
/// 变身断线重连服务器返回
/// </summary>
public class C100925_NetReconnection_BianshenCD_Back
{
    public static void parseData()
    {
        //边身状态id
        sbyte state = HKNetWorkMessageBack.ReadSbyte();
        //spriteId
        int localId = HKNetWorkMessageBack.ReadInt();
        //边身时间
        int bianshenTime = HKNetWorkMessageBack.ReadInt();
        HKNetReconnectionManager.SetNetStartBianshenPVP(state,localId,bianshenTime);
    }
}
