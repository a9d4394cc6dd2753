/*
 * Routes a collection-state message by its sprite type byte to the collection manager or the
 * flag-taking manager. Any other type is read and ignored.
 */
using VelbeLio;

public class C106401_CollectionStateBack
{
    static public void parseData()
    {
        int roleId = HKNetWorkMessageBack.ReadInt();        //采集、插旗  角色ID           
        HKSpriteDefine.HKSpriteType spriteType = (HKSpriteDefine.HKSpriteType)HKNetWorkMessageBack.ReadByte();          //标记类型
        int status = HKNetWorkMessageBack.ReadByte();           //状态：0：无，1：开始，2：完成，3：占领失败
        if (spriteType == HKSpriteDefine.HKSpriteType.CollectionGood)
        {
            // Only status 1 passes true, so statuses 0, 2 and 3 all report false.
            HKRequestCollectionGoodManager.CollectionStateBack(roleId, status == 1);
        }
        else if(spriteType == HKSpriteDefine.HKSpriteType.TakeFlag)
        {
            HKRequestTakeFlagManager.CollectionStateBack(roleId, status == 1);
        }
        

    }
}
