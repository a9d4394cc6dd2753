/*
 * The match-success panel. OnOpen shows it, plays a sound, restarts its scale tween, fills each
 * player slot and starts a countdown. OnClose stops the countdown and hides the panel. When the
 * countdown ends, the hunt window is closed and the scene is entered.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
/// <summary>
/// Description:   开拓者猎杀 - 匹配成功界面
/// </summary>
[Hotfix]
public class HKUIMatchSuccess : MonoBehaviour
{

    public HKUIMatchSuccessPlayerItem[] playerItems;


    /**
    * 倒计时
    */
    public UILabel labelCountDown;


    public TweenScale tweenScale;

    /**
    * 已经过时间
    */
    private int time = 0;

    /// <summary>
    /// UIHuntKillMatchSuccessTip
    /// </summary>
    public void OnOpen(List<HKUIMatchSuccessPlayerModel> _modes)
    {
        gameObject.SetActive(true);
        HKAudio.Play("Sound_UI_Mercen_SetFight");
        SetData(_modes);

    }

    public void OnClose()
    {
        CancelInvoke(nameof(UpdatePassTime));
        gameObject.SetActive(false);
    }
    private void SetData(List<HKUIMatchSuccessPlayerModel> _modes)
    {
        // Resetting before playing makes the scale animation start from the beginning on every
        // open.
        tweenScale.ResetToBeginning();
        tweenScale.PlayForward();
        for (var i = 0; i < playerItems.Length; i++)
        {
            // Each slot reads the model at its own index, so _modes must have at least
            // playerItems.Length entries.
            playerItems[i].SetData(_modes[i]);
        }


        //设置界面上的倒计时上看
        SetCountDown();
    }

    /// <summary>
    /// 设置倒计时
    /// </summary>
    private void SetCountDown()
    {
        CancelInvoke(nameof(UpdatePassTime));

        time = 3;

        labelCountDown.text = time.ToString();

        InvokeRepeating(nameof(UpdatePassTime), 1.0f, 1.0f);
    }

    /// <summary>
    /// 更新已经过时间
    /// </summary>
    private void UpdatePassTime()

    {
        time--;
        labelCountDown.text = time.ToString();

        // Starting from 3, the label reads 2 after one second and 1 after two. At 1 the repeat
        // stops, and a one-second timer closes the window and enters the scene, about three
        // seconds after opening.
        if (time <= 1)
        {
            CancelInvoke(nameof(UpdatePassTime));

            vp_Timer.In(1, delegate
            {
               HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.HuntKillWindow,true);
               HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().EnterLeiShaScene();
            });
        }
    }
}
