/// <summary>
/// 内部广告窗体: shows the in-game ad the server last sent (C_103901_InnerAdInfo_Back stores it in
/// data). No window type in HKUIDefine names it.
/// </summary>
public class HKUIInnerAdWndow : HKUIWindowBase
{
    public static HKInnerAdDefine.InnerAdData data;
}
