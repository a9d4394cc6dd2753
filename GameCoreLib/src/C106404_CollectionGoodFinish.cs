/*
 * Tells the collection data manager that a role finished collecting, passing the id as a decimal
 * string. Only the CollectionGood type is handled.
 */
using VelbeLio;

public class C106404_CollectionGoodFinish
{
    static public void parseData()
    {
        int roleId = HKNetWorkMessageBack.ReadInt();            //角色ID
        HKSpriteDefine.HKSpriteType spriteType = (HKSpriteDefine.HKSpriteType)HKNetWorkMessageBack.ReadByte(); //资源类型
        if (spriteType == HKSpriteDefine.HKSpriteType.CollectionGood)
        {
            HKSingletonMonoBehaviour<HKCollectionGoodDataManager>.GetInstance().CollectionFinish(roleId.ToString());
        }
    }
}
