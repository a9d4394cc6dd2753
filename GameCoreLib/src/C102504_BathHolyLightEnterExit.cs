using ElnoDex;
using VelbeLio;

/// <summary>
/// 小黑屋 进入 退出 结果
/// </summary>
public class C102504_BathHolyLightEnterExit : UnityEngine.MonoBehaviour
{
    public static void parseData()
    {
        byte isEnter = HKNetWorkMessageBack.ReadByte();
        // Only 1 means enter. Any other value closes the window. Entering shows the window only
        // when CanShowBathHolyWindow allows it.
        bool enter = isEnter == 1;
        HKDebug.Log("bath holy light = " + ((isEnter == 1) ? "enter .... " : "exit ...."));
        if (enter)
        {
            // The server lets the hero in only while the bath activity runs, so its enter marks
            // the activity open (nothing else reports it).
            HKSingletonMonoBehaviour<HKBathHolyLightDataManager>.GetInstance().HasBathHolyLightActivityOpen = true;
            if (HKBathHolyLightEnterEvent.CanShowBathHolyWindow())
            {
                HKBathHolyLightEnterEvent.EnterShow();
            }
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BathHolyLightWindow, true);
        }
    }
}
