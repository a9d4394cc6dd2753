/*
 * Reads a role id and a sprite type from a cancel message and passes the id to the cancel handler
 * of the collection or flag-taking manager. Any other type is read and then dropped.
 */
using VelbeLio;

public class C106402_CollectionCancel
{
    static public void parseData()
    {
        int roleId = HKNetWorkMessageBack.ReadInt();        //采集，插旗失败时，返回的角色ID信息
        HKSpriteDefine.HKSpriteType spriteType = (HKSpriteDefine.HKSpriteType)HKNetWorkMessageBack.ReadByte();          //物品类型
        if (spriteType == HKSpriteDefine.HKSpriteType.CollectionGood)
        {
            HKRequestCollectionGoodManager.CollectionCancelBack(roleId);
        }
        else if (spriteType == HKSpriteDefine.HKSpriteType.TakeFlag)
        {
            HKRequestTakeFlagManager.CollectionCancelBack(roleId);
        }


    }
}
