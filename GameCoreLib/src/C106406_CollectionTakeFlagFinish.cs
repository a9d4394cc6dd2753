/*
 * Sets which side holds a flag once taking it finishes. The role id as a string, plus a side
 * derived from the flag type byte, go to the take-flag data manager. Other sprite types are
 * ignored.
 */
using VelbeLio;

public class C106406_CollectionTakeFlagFinish
{
    static public void parseData()
    {
        int roleId = HKNetWorkMessageBack.ReadInt();            //角色ID
        HKSpriteDefine.HKSpriteType spriteType = (HKSpriteDefine.HKSpriteType)HKNetWorkMessageBack.ReadByte(); //资源类型
        int flagType = HKNetWorkMessageBack.ReadByte();
        if (spriteType == HKSpriteDefine.HKSpriteType.TakeFlag)
        {
            HKTakeFlagDefine.flagPowerType takeFlagType;
            // Only a value equal to the red camp constant gives Red; every other value, including
            // unexpected ones, falls to Blue.
            if (HKGuildDefine.guildFightRedCampType != flagType)// 蓝方插旗
            {
                takeFlagType = HKTakeFlagDefine.flagPowerType.Blue;
            }
            else // 红方插旗
            {
                takeFlagType = HKTakeFlagDefine.flagPowerType.Red;
            }            
            HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().ChangePower(roleId.ToString(), takeFlagType);
        }
    }
}
