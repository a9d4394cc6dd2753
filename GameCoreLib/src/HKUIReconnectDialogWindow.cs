/*
 * Modal reconnect dialog with two layouts picked by ReconnectDialogType. A disconnect offers
 * reconnect or quit, and a connection failure offers a single confirm. OnOpen records the type and
 * sets up the text and buttons. Both buttons go through one handler, which closes the dialog and
 * then acts on the stored type.
 */
using UnityEngine;

public class HKUIReconnectDialogWindow : MonoBehaviour
{
        public UILabel labelDes;//描述
        public UIButton btnOK; //确定按钮
        public UIButton btnCancel; //取消按钮

        //当前的重连窗口状态
        HKUIReconnectDialogDefine.ReconnectDialogType currType;

        void Awake()
        {
            //绑定 OK窗口按钮
            EventDelegate.Add(btnOK.onClick, OnBtnClick);
            //绑定 取消窗口按钮
            EventDelegate.Add(btnCancel.onClick, OnBtnClick);
        }

        private void OnBtnClick()
        {
            UIButton btn = UIButton.current;
            if (btn == btnOK)
            {
                BtnClick(true);
            }
            else if (btn == btnCancel)
            {
                BtnClick(false);
            }
        }

        public void OnOpen(HKUIReconnectDialogDefine.ReconnectDialogType _type)
        {
            currType = _type;
            gameObject.SetActive(true);

            bool isShowCancel = false;
            // An unlisted type leaves the previous description text in place and hides the cancel
            // button.
            switch (currType)
            {
                case HKUIReconnectDialogDefine.ReconnectDialogType.wangluoduankai:
                    labelDes.text = "Disconnected, please connect again";
                    isShowCancel = true;
                    break;
                case HKUIReconnectDialogDefine.ReconnectDialogType.lianjieshibai:
                    labelDes.text = "Connection failed returning to login page";
                    isShowCancel = false;
                    break;
            }
            btnCancel.gameObject.SetActive(isShowCancel);
            Vector3 okLocalPos = btnOK.transform.localPosition;
            // With two buttons, OK sits at x 96 beside cancel; alone, it is centred at x 0. Its y
            // and z are kept.
            btnOK.transform.localPosition = new Vector3(isShowCancel ? 96 : 0, okLocalPos.y, okLocalPos.z);
        }

        public void OnClose()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// 按钮点击
        /// </summary>
        /// <param name="_isBtnOk">是否是确定的按钮</param>
        private void BtnClick(bool _isBtnOk)
        {
            // The dialog is closed before acting, so it is gone before the reconnect or relogin
            // starts.
            OnClose();

            switch (currType)
            {
                case HKUIReconnectDialogDefine.ReconnectDialogType.wangluoduankai:
                    if (_isBtnOk)
                    {
                        // Time.timeScale is reset to 1 before reconnecting so the game runs at
                        // normal speed again.
                        Time.timeScale = 1f;
                        //开始重连
                        HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().startNetReconnection(3);
                    }
                    else
                    {
                        //退出游戏
                        HKApplicationEvent.ReloginWindow(true);
                    }
                    
                    break;
                // A connection failure has no cancel button, so only the OK branch does anything;
                // it goes back to the login window with `false`, where the disconnect cancel uses
                // `true`.
                case HKUIReconnectDialogDefine.ReconnectDialogType.lianjieshibai:
                    if (_isBtnOk)
                    {
                        Time.timeScale = 1f;
                        //返回登陆界面
                        HKApplicationEvent.ReloginWindow(false);
                    }
                    break;
            }
        }
}
