/*
 * Shows and hides the recruit explanation panel by toggling its own GameObject. Awake wires the
 * close button and the background click to Close, and skips whichever reference is unassigned.
 */
using UnityEngine;

/// <summary>
/// 佣兵招募的说明面板：点关闭按钮（或背景）隐藏
/// </summary>
public class HKMercenRecruitDetail : MonoBehaviour
{
    public UIButton btnClose;
    public GameObject closeBg;

    private void Awake()
    {
        if (null != btnClose)
        {
            EventDelegate.Add(btnClose.onClick, Close);
        }
        if (null != closeBg)
        {
            UIEventListener.Get(closeBg).onClick = (go) => Close();
        }
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
