/*
 * Popup that lets the player broadcast a team recruitment message. Open shows it and fills the
 * input with text built from the current team target, while the close buttons only hide it.
 * SendMsg trims the input and rejects empty or overlong text with a tip. Otherwise it sends the
 * broadcast request and hides the popup.
 */
using System;
using UnityEngine;

// 保存团队到世界广播的弹窗
public class HKUITeamWorldSendTip : MonoBehaviour
{
    [SerializeField] public UIButton btnClose; // 关闭按钮
    [SerializeField] public GameObject closeObj; // 关闭按钮
    [SerializeField] public UIButton btnClose1; // 关闭按钮
    [SerializeField] public UIButton btnSend; // 发送按钮
    [SerializeField] public UIInput inputName; // 输入框


    public void Awake()
    {
        UIEventListener.Get(closeObj).onClick += CloseWin;
        UIEventListener.Get(btnClose1.gameObject).onClick += CloseWin;
        UIEventListener.Get(btnClose.gameObject).onClick += CloseWin;
        EventDelegate.Add(btnSend.onClick, OnBtnClick);
    }

    public void Open() 
    {
        gameObject.SetActive(true);
        ResetSendMsg();
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
    
    //监听UI组件的点击改变事件.
    void OnBtnClick()
    {
        //判断是哪个按钮被点击.
        UIButton btn = UIButton.current;          //UIButton组件.
        if (btn == btnSend)
        {
            SendMsg();
        }
    }

    
    private void CloseWin(GameObject go)
    {
        Close();
    }

    private void ResetSendMsg()
    {
        HKUITeamTargetModel targetModel = HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().GetMyTeamTargetModel();
        // 文案写入
        inputName.value = string.Format("Recruit partners, fight against {0}!", targetModel.TeamWolrdSendDes);
    }

    // 发送广播
    private void SendMsg()
    {
        string strName = inputName.value.Trim();
        // The trimmed text is written back so the field shows exactly what is checked; input of "
        // hi  " becomes "hi".
        inputName.value = strName;
        if (strName.Length == 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Please fill in postscript", 0);
            return;
        }
        int maxLength = 60;
        // Length counts characters after trimming, so 60 passes and 61 is rejected with the limit
        // shown in the message.
        if (strName.Length > maxLength)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Postscript cannot exceed {0}", maxLength), 0);
            return;
        }
        // 全服广播
        HKRequestTeamManager.RequestTeamWorldSend(strName);
        Close();
    }
}
