/*
 * On click, closes each window in CloseWindows and then opens each window in OpenWindows through
 * the HKUIManager singleton, so a window named in both lists is closed before it is opened.
 */
using UnityEngine;

public class HKUIOpenCloseWindow : MonoBehaviour
{
    //打开的窗口
    public HKUIDefine.WindowType[] OpenWindows;

    //关闭的窗口
    public HKUIDefine.WindowType[] CloseWindows;

    private void OnClick()
    {
        foreach (var close in CloseWindows)
        {
            //通过HKUIManager 关闭对应的窗口
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(close, true);
        }
        foreach (var open in OpenWindows)
        {
            //通过HKUIManager 打开对应的窗口
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(open, false);
        }
    }
}
