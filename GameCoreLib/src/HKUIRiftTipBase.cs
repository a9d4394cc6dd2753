/*
 * Base for the panels inside HKUIRiftWinTip. Init stores the parent window, OnOpen records the
 * rift type and tip type and shows the panel, and OnClose hides it.
 */
using ElnoDex;
using UnityEngine;

public class HKUIRiftTipBase : MonoBehaviour
{
    public HKRiftDefine.RiftType currType;
    public HKRiftDefine.RiftWinTipType currTipType;
    private HKUIRiftWinTip parentUI;

    public UIButton btnClose;

    public virtual void Init(HKUIRiftWinTip _parentUI)
    {
        parentUI = _parentUI;
    }

    // Use this for initialization
    public void Awake()
    {
        EventDelegate.Add(btnClose.onClick, OnBaseBtnClick);
    }

    private void OnBaseBtnClick()
    {
        // Closes the whole parent window, not just this panel. Init must have run first, or
        // parentUI is null.
        parentUI.CloseWin(null);
    }

    public virtual void OnOpen(HKRiftDefine.RiftType _type, HKRiftDefine.RiftWinTipType _tipType)
    {
        currType = _type;
        currTipType = _tipType;
        gameObject.SetActive(true);
    }

    // 子类关闭时 会调用它
    public virtual void OnClose()
    {
        gameObject.SetActive(false);
    }
}
