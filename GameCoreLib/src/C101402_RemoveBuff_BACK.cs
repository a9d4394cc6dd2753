/*
 * Handles a server notice that removes a buff: reads sprite type, sprite id, buff id and level in
 * that order, logs them, and asks the buff server data manager to remove that buff from that
 * sprite.
 */
using VelbeLio;
using UnityEngine;

/// <summary>
/// C101402_RemoveBuff_BACK
/// 服务器通知去除buff
/// </summary>
public class C101402_RemoveBuff_BACK
{
    public static void parseData()
    {
        //添加buff的精灵
        var spriteType = (HKSpriteDefine.ServerSpriteType)VelbeLio.HKNetWorkMessageBack.ReadByte();
        //添加buff的精灵id
        int spriteId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        //buff Id
        int buffId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        //buff 等级
        byte buffLevel = VelbeLio.HKNetWorkMessageBack.ReadByte();
        HKDebug.Log(string.Format("-101402服务器通知移除一个buff，spriteId：{0}添加的buffid:{1},bufflevel:{2}", spriteId, buffId, buffLevel), "g");
        HKSingletonMonoBehaviour<HKBuffServerDataManager>.GetInstance().RemoveHeroBuff(spriteType, spriteId, buffId, buffLevel);
    }
}
