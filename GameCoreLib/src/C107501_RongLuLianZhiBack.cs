/*
 * Decodes the furnace-refine reply: a type byte, a reward flag, and an item id and count that are
 * read only when the flag is set. The type is only logged.
 */
using VelbeLio;

public class C107501_RongLuLianZhiBack
{
    public static void parseData()
    {
        byte _type = HKNetWorkMessageBack.ReadByte();
        bool _sendReward = HKNetWorkMessageBack.ReadBool();
        // Stays null when no reward is sent, and Refersh then receives null for the item.
        RewardItem _item = null;
        if ( _sendReward == true )
        {
            int _id = HKNetWorkMessageBack.ReadInt();
            int _num = HKNetWorkMessageBack.ReadInt();
            _item = new RewardItem( _id, _num );
        }
        HKDebug.LogBlue( "返回 熔炉系统 107501 熔炉炼制返回："
                             + "熔炉类型" + _type
                             + "是否给奖励：" + _sendReward,
                             "HKDEBUG" );
        HKSingletonInst<HKRongLuManager>.GetInstance().Refersh( _sendReward, _item );
    }
}
