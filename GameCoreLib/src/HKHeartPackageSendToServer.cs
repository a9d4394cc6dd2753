/*
 * Watches the round-trip ping time each frame and switches the game between a stalled state and a
 * running state. Init resets the flags and starts PingValueUtil. While it is running and no
 * reconnection is under way, a ping above 5000 ms triggers netBreak once, which shows a waiting
 * window, hides the joystick and pauses the level. The next frame with an acceptable ping triggers
 * netRecovery, which undoes these steps, and waitingHeart records which side of that switch the
 * game is on.
 */
using VelbeLio;
using UnityEngine;

public class HKHeartPackageSendToServer : HKSingletonMonoBehaviour<HKHeartPackageSendToServer>
{
    public bool isCloseJoyWindow = false;
    public bool waitingHeart = false;

    /// <summary>
    /// 启动ping检测
    /// </summary>
    public void Init()
    {
        HKRequestManager.isNetCloseed = false;

        if (!PingValueUtil.Instance.isStart())
        {
            PingValueUtil.Instance.start();
        }

        waitingHeart = false;
        isCloseJoyWindow = false;
    }

    /// <summary>
    /// 结束ping检测
    /// </summary>
    public void stop()
    {
        PingValueUtil.Instance.stop();

        isCloseJoyWindow = false;
        waitingHeart = true;
    }


    // Update is called once per frame
    void Update()
    {
        PingValueUtil pingValueUtil = PingValueUtil.Instance;
        //阻塞是否已经开启
        if (!pingValueUtil.isStart())
            return;
        if (HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().state != HKNetReconnection.State.close)
            return;

        // A dropped connection that has not yet been reported is passed to HKRequestManager, and
        // the ping checks wait for a later frame.
        if (!HKRequestManager.isNetCloseed && !HKNetManager.GetInstance().getConnectState())
        {
            HKRequestManager.sendMsgFail();
            return;
        }

        int diffValue = pingValueUtil.getDifferenceValue();
        double pingValue = pingValueUtil.getPingValue();
        // A zero ping, as right after start when no ping has gone out, never counts as a timeout.
        bool isNetPockerOutTime = pingValue != 0 && pingValueUtil.getPingValue() > 5000;

        if (waitingHeart && !isNetPockerOutTime)
        {
            netRecovery();
        }
        else if (!waitingHeart)
        {
            if (isNetPockerOutTime)
            {
                netBreak();
            }
        }
    }

    private void netBreak()
    {
        waitingHeart = true;

        if (HKSingletonMonoBehaviour<HKJoystickManager>.GetInstance().isOpen())
        {
            // Remembers that the joystick was hidden here, so netRecovery reopens it only in that
            // case.
            isCloseJoyWindow = true;
            HKSingletonMonoBehaviour<HKJoystickManager>.GetInstance().Hide(true);
        }

        HKNetReconnectionManager.SetNetStop();
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow("Bad connection :( ");

        //游戏暂停
        HKAi_Behavior.MonsterAi = false;
        if (!HKGuanQiaPlay.Instance.ToState(GuanQiaState.Paurse))
        {
            HKDebug.Error("游戏暂停失败，请查询原因。", "HKDEBUG");
        }
    }

    private void netRecovery()
    {
        waitingHeart = false;
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();


        if (isCloseJoyWindow)
        {
            isCloseJoyWindow = false;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
            HKSingletonMonoBehaviour<HKJoystickManager>.GetInstance().Show(false);
        }

        HKNetReconnectionManager.SetNetStart();

        // Monster AI is re-enabled in any case, but the level is resumed only if the hero is alive
        // and the level data does not mark it as passed.
        HKAi_Behavior.MonsterAi = true;
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.IsDead())
            return;
        HKGuanQiaPlay curPlay = HKGuanQiaPlay.Instance;
        if (curPlay.data != null && curPlay.data.isPassCensorship == 1)
            return;
        curPlay.ToState(GuanQiaState.Procing);
    }
}
