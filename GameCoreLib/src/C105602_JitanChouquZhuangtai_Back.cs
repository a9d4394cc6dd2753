/// <summary>
/// 祭坛抽取状态返回: one altar's free draws and cooldowns. The code names no field order: read in the
/// order of HKDestinyDataManager.SetValue's parameters - byte type, int free gold draws, long gold
/// cooldown, int diamond good-equip count, long diamond cooldown (widths are guesses).
/// </summary>
public class C105602_JitanChouquZhuangtai_Back
{
    public static void parseData()
    {
        int type = VelbeLio.HKNetWorkMessageBack.ReadByte();
        int goldFreeNum = VelbeLio.HKNetWorkMessageBack.ReadInt();
        long goldCDTime = VelbeLio.HKNetWorkMessageBack.ReadLong();
        int diamondGoodEquipNum = VelbeLio.HKNetWorkMessageBack.ReadInt();
        long diamondCDTime = VelbeLio.HKNetWorkMessageBack.ReadLong();
        HKSingletonMonoBehaviour<HKDestinyDataManager>.GetInstance().SetValue(type, goldFreeNum, goldCDTime, diamondGoodEquipNum, diamondCDTime);
    }
}
