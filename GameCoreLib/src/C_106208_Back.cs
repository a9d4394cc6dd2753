/// <summary>
/// Reads two int millisecond values for revive timing and passes both, in read order, to
/// SetOnlineNum.
/// </summary>
public class C_106208_Back
{
    public static void parseData()
    {
        int _surplusReviveMs = VelbeLio.HKNetWorkMessageBack.ReadInt();
        int _surplusCanReviveMs = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKRequestRuinsManager.SetOnlineNum(_surplusReviveMs, _surplusCanReviveMs);
    }
}
