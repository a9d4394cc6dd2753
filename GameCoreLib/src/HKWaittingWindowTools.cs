/*
 * Singleton that owns one waiting window. On Awake it is created under HKDialogTools' dialog root
 * and hidden. The open methods show it, set its local y to 0 and set its text. The countdown
 * overload also schedules a close. Closing hides the window and resets its local position to zero.
 */
using UnityEngine;
public class HKWaittingWindowTools : HKSingletonMonoBehaviour<HKWaittingWindowTools>
{
    private HKCommonWaitingWindow watiingWindow;
    public HKWaittingWindowTools()
    {
    }
    private void Awake()
    {
        // This needs HKDialogTools and its UiDialogRootObj to be ready when this component wakes.
        UnityEngine.GameObject windowObj = NGUITools.AddChild(HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().UiDialogRootObj, UnityEngine.Resources.Load<UnityEngine.GameObject>("HKUI/Prefab/MsgTips/CommonWaitingWindow"));
        windowObj.SetActive(false);
        this.watiingWindow = windowObj.GetComponent<HKCommonWaitingWindow>();
    }
    public void openWaittingWindow(string txt = "")
    {
        if(this.watiingWindow.gameObject.activeSelf == false)
        {
            this.watiingWindow.gameObject.SetActive(true);
            UnityEngine.Vector3 position = this.watiingWindow.gameObject.transform.localPosition;
            position.y = 0f;
            this.watiingWindow.gameObject.transform.localPosition = position;
        }
        
        // The text is replaced on every call, so the default empty string clears earlier text.
        this.watiingWindow.lable.text = txt;
    }
    public void openWaittingWindow(int countDownNum, string txt = "")
    {
        if(this.watiingWindow.gameObject.activeSelf == false)
        {
            this.watiingWindow.gameObject.SetActive(true);
            UnityEngine.Vector3 position = this.watiingWindow.gameObject.transform.localPosition;
            position.y = 0f;
            this.watiingWindow.gameObject.transform.localPosition = position;
        }
        
        this.watiingWindow.lable.text = txt;
        // The null handle means this timer cannot be cancelled. A timer from an earlier call can
        // close a window that was opened again later.
        vp_Timer.In((float)countDownNum, new vp_Timer.Callback(() => this.closeWaittingWindow()), null);
    }
    public void closeWaittingWindow()
    {
        if(this.watiingWindow.gameObject.activeSelf == true)
        {
                this.watiingWindow.gameObject.SetActive(false);
        }
        
        // The position reset runs even when the window was already hidden.
        this.watiingWindow.gameObject.transform.localPosition = UnityEngine.Vector3.zero;
    }

}
