/*
 * Drives the matching panel. OnOpen plays a sound, shows the matching content, hides the success
 * panel and starts an elapsed-seconds counter. Cancelling asks for confirmation, then sends the
 * cancel request and closes the panel. MatchSuccessBack closes any common dialog, stops the
 * counter and passes the players to the success panel, which runs its own countdown.
 */
using System.Collections.Generic;
using System.Timers;
using UnityEngine;
using XLua;
/// <summary>
/// Description: 开拓者猎杀 - 匹配
/// </summary>
[Hotfix]
public class HKUIHuntKillMatchTip : HKUIHuntKillTipBase
{
    //匹配中显示的内容
    public GameObject matchingObj;
    /**
     * 取消匹配按钮
     */
    public UIButton btnCancelMatch;

    /**
   * btn
   */
    public UIButton btntext;

    /**
     * 时间
     */
    public UILabel labelTime;
    /**
     * 匹配成功界面
     */
    public HKUIMatchSuccess matchSuccess;

    /// <summary>
    /// 已经过时间
    /// </summary>
    int time = 0;

    public override void Awake()
    {
        base.Awake();
        EventDelegate.Add(btnCancelMatch.onClick, OnBtnClick);
        EventDelegate.Add(btntext.onClick, OnBtnClick);
    }

    public override void OnOpen()
    {
        base.OnOpen();

        HKAudio.Play("Sound_UI_MercenSLC");

        matchingObj.gameObject.SetActive(true);//显示匹配中的内容
        matchSuccess.OnClose();//关闭匹配成功的界面
        SetCountDown();
    }

    public override void OnClose()
    {
        base.OnClose();
        matchSuccess.OnClose();

        // Stops the counter so it does not keep updating the label while the panel is closed.
        CancelInvoke(nameof(UpdatePassTime));
    }

    private void OnBtnClick()
    {
        UIButton srcBtn = UIButton.current;

        if (srcBtn == btnCancelMatch) //取消匹配
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(delegate(bool isOk, object param)
            {
                if (isOk)
                {
                    Debug.LogError("取消匹配");
                    //取消匹配 直接关闭界面
                    HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().RequestHuntKillCancelMatch();
                    CancelMatchBack();
                }
            },
                "Cancel matching?", null, "Cancel", "Confirm");
        }
        else if (srcBtn == btntext)
        {
            List<HKUIMatchSuccessPlayerModel> list = new List<HKUIMatchSuccessPlayerModel>();
          

            // The success panel reads one model per player slot by index, so the list needs at
            // least as many entries as there are slots. Ten models with occupation 1 and numbered
            // names are built here.
            for (int i = 0; i < 10; i++)
            {
                HKUIMatchSuccessPlayerModel model = new HKUIMatchSuccessPlayerModel();
                model.occ = 1;
                model.playerName = $"角色名字:{i+1}";
                list.Add(model);
            }

            MatchSuccessBack(list);
        }
    }
    /// <summary>
    /// 取消匹配返回
    /// </summary>
    private void CancelMatchBack()
    {
        OnClose();
    }

    /// <summary>
    /// HKUIHuntKillMatchTip
    /// </summary>
    public void MatchSuccessBack(List<HKUIMatchSuccessPlayerModel> _list)
    {
        //先关闭界面上的一切
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonDialogWindow, true);

        CancelInvoke(nameof(UpdatePassTime));

        matchingObj.gameObject.SetActive(false); //关闭显示匹配中的内容
        matchSuccess.OnOpen(_list);//打开匹配成功的界面
    }
    /// <summary>
    /// 设置倒计时表面显示
    /// </summary>
    private void SetCountDown()
    {
        // Cancelling first keeps a reopen from stacking a second repeating call.
        CancelInvoke(nameof(UpdatePassTime));

        time = 0;

        // A zero delay runs UpdatePassTime at once, so the label shows 1 immediately and 2 a
        // second later.
        InvokeRepeating(nameof(UpdatePassTime), 0, 1.0f);
    }

    /// <summary>
    /// 更新已经过时间
    /// </summary>
    private void UpdatePassTime()
    {
        time++;
        labelTime.text = time.ToString();
    }
}
