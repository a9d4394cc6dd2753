/// <summary>
/// 圣物洗练保存返回: the relic with the saved values, read as C104604_HolyXilianBack reads a relic
/// (the code names no field order).
/// </summary>
public class C104605_HolyXilianSaveBack
{
    public static void parseData()
    {
        HKHolyInfo info = C104604_HolyXilianBack.ReadHolyInfo();
        HKSingletonInst<HKHolyManager>.GetInstance().UpdataInfo(info);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.HolyWindow);
    }
}
