/*
 * Shows the abyss battle outcome. ShowUI closes the skill and joystick windows, hides the outcome
 * panels and fills the score, win-count and coin-limit labels. FocusRival then plays a slowed-down
 * camera shot of the broken core before revealing the panel that matches the result. The mask's
 * alpha doubles as a lock: while it is not exactly 1, OnMaskClick ignores clicks. Closing either
 * reconnects after a cross-server fight hosted elsewhere or broadcasts the scene-result-close
 * event naming the lobby window.
 */
using GameCoreLib;
using UnityEngine;
using XLua;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.BattleOfAbyssResultWindow, LayerType = WindowLayerType.PrimaryWindow)]
public class HKBattleOfAbyssResultWindow : HKUIWindowBase {
    public UISprite mask_bg;
    public GameObject winUI;
    public GameObject lostUI;
    public GameObject drawUI;
    public GameObject labels;
    public UILabel scoreLabel;
    public UILabel scoreLimitLabel;
    public UILabel winCountLabel;

    public int AutoCloseTime = 30;
    /// <summary>
    /// Countdown read by UpdatePastTime. Each call takes one off, and at zero or below the window
    /// closes as if the mask had been clicked.
    /// </summary>
    int mark_time = 0;
    HKCustomDefine.深渊之战战斗结果 result;
    /// <summary>
    /// Empty object the camera follows to the broken core. It is created once, reused across ShowUI
    /// calls, and destroyed in OnClose.
    /// </summary>
    Transform cameraAnchor = null;

    private void Awake() {
        UIEventListener.Get(mask_bg.gameObject).onClick = OnMaskClick;
    }

    public void ShowUI(HKCustomDefine.深渊之战战斗结果 _result) {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SkillWindow, true);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.NGUIJoystick, true);

        result = _result;
        // All outcome panels and labels start hidden, so only the one chosen after the delay
        // appears.
        winUI.SetActive(false);
        lostUI.SetActive(false);
        drawUI.SetActive(false);
        labels.SetActive(false);

        scoreLabel.text = HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().score.ToString();
        winCountLabel.text = string.Format("Victory: {0}", HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().win_count);
        scoreLimitLabel.text = string.Format("Abyss Coin to be gained: {0}/{1}", HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().score_limit, HKGameParam.syzz_max_coin);
        FocusRival();
    }

    private void FocusRival() {
        // Only when the data manager holds a broken core does the camera move and the mask go
        // nearly transparent; that alpha also blocks OnMaskClick.
        if (HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().brokenCore != null) {
            mask_bg.alpha = 1f / 255;//关闭基地的爆炸ui会展现
            if (cameraAnchor == null) {
                GameObject go = new GameObject();
                go.name = "cameraAnchor";
                cameraAnchor = go.transform;
            }
            cameraAnchor.transform.position = HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().brokenCore.transform.position;
            HKSmoothFollow china = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
            HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow().target = cameraAnchor;
        }
        // Slow motion at 0.2 runs whether or not a core is shown; the delayed callback sets it
        // back to 1.
        Time.timeScale = 0.2f;

        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(2f, delegate() {
            Time.timeScale = 1f;
            // Setting the alpha back to exactly 1 unlocks OnMaskClick.
            mask_bg.alpha = 1;
            // Each result value turns on its own panel; the draw case reuses the losing sound.
            switch (result) {
                case HKCustomDefine.深渊之战战斗结果.胜利:
                    winUI.SetActive(true);
                    HKAudio.Play("Sound_at_win");
                    break;
                case HKCustomDefine.深渊之战战斗结果.失败:
                    lostUI.SetActive(true);
                    HKAudio.Play("Sound_at_lose");
                    break;
                case HKCustomDefine.深渊之战战斗结果.平局:
                    drawUI.SetActive(true);
                    HKAudio.Play("Sound_at_lose");
                    break;
            }
            labels.SetActive(true);
        });
    }

    void UpdatePastTime() {
        if (mark_time <= 0) {
            OnMaskClick(null);
        } else {
            mark_time --;
        }
    }

    public override void OnClose() {
        base.OnClose();

        // Because the anchor is destroyed here, the next FocusRival builds a fresh one.
        if (cameraAnchor != null) {
            Destroy(cameraAnchor.gameObject);
            cameraAnchor = null;
        }
    }

    public void OnMaskClick(GameObject go) {
        if (mask_bg.alpha != 1) {//关闭基地爆炸ui
            return;
        }
        // Cancels any pending Invoke, including one driving UpdatePastTime.
        CancelInvoke();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BattleOfAbyssResultWindow);
        // In a cross-server fight not hosted on this server, the connection is closed and
        // reconnection starts with argument 3. Otherwise the result-close event carries
        // BattleOfAbyssWindow as its payload.
        if (HKTeamDefine.kuafu && !HKSingletonMonoBehaviour<HKTeamDataManager>.GetInstance().fightIsMyServer) {
            HKNetManager.GetInstance().closeServer();
            HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().startNetReconnection(3);
        } else {
            HKEventSystem.getInstance().broadcastEvent((int)HKDispatcherEventDefine.Global_Critical_Scene_Result_Close_Event, HKUIDefine.WindowType.BattleOfAbyssWindow);
        }

    }
}
