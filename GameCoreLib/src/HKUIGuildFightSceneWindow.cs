/*
 * Permanent in-scene display for a guild fight: both guild names, resource sliders, player counts,
 * foothold markers, a countdown and the message strip. OnOpen resets everything to zero through
 * ClearData. SetData applies a full snapshot and restarts the countdown, while the Change methods
 * update one part at a time. Camp types equal to guildFightRedCampType go to the right side and
 * any other value goes to the left. OnClose stops the countdown and closes the message strip.
 */
using GameCoreLib;
using UnityEngine;
using XLua;

[Hotfix]
[GameCoreLib.HKUITypeDefine(WindowType = HKUIDefine.WindowType.GuildFightSceneWindow, LayerType = WindowLayerType.Permanent)]
public class HKUIGuildFightSceneWindow : HKUIWindowBase
{
    public UILabel labelLeftGuildName;
    public UILabel labelRightGuildName;
    public UISlider sliderLeft;
    public UILabel labelSliderLeftNum;
    public UISlider sliderRight;
    public UILabel labelSliderRightNum;
    public UILabel labelLeftPlayerNum;
    public UILabel labelRightPlayerNum;
    public UILabel labelCountDown;
    public HKUIGuildFightSceneJuDianItem[] judianItems;
    public UIButton btnReturnCity;
    public HKUIGuildFightSceneMsgTip msgTip;

    private int countDown = 0;
    private bool waitingFight = true;

    void Awake() {

        EventDelegate.Add(btnReturnCity.onClick, OnBtnClick);
    }

    void OnBtnClick() {

        UIButton mButton = UIButton.current;

        if (mButton == btnReturnCity) {

            // This button only sends the exit-countdown request; the window does not close itself
            // here.
            HKRequestReviveManager.RequestExitCountdown();
        }
    }

    public override void OnOpen() {

        base.OnOpen();

        ClearData();
    }

    public override void OnClose() {

        base.OnClose();

        ClosePassTime();

        // The message strip has its own repeating poll, so it is closed together with the window.
        msgTip.OnClose();
    }

    public void SetData(HKUIGuildFightSceneModel _model) {

        labelLeftGuildName.text = _model.leftGuildName;
        labelRightGuildName.text = _model.RightGuildName;

        // The fill is the count divided by FightVictoryReusltNum, and multiplying by 1f avoids
        // integer division; a count equal to half that constant fills half the slider.
        sliderLeft.value = _model.leftZiYuanNum * 1f / HKGuildDefine.FightVictoryReusltNum;
        sliderRight.value = _model.rightZiYuanNum * 1f / HKGuildDefine.FightVictoryReusltNum;
        labelSliderLeftNum.text = _model.leftZiYuanNum.ToString();
        labelSliderRightNum.text = _model.rightZiYuanNum.ToString();

        labelLeftPlayerNum.text = string.Format("People: {0}", _model.leftPlayerNum);
        labelRightPlayerNum.text = string.Format("People: {0}", _model.rightPlayerNum);

        SetJuDianData(_model.leftJudianNum, _model.rightJudianNum);

        // State 2 sets waitingFight, which only changes the colour of the countdown text.
        waitingFight = _model.state == 2;
        // The old repeat is cancelled before countDown is reset, so two timers never decrement it
        // together.
        ClosePassTime();
        countDown = _model.countDown;
        // The first tick runs immediately, then every second.
        InvokeRepeating("UpdatePassTime", 0, 1);
    }

    public void ChangePlayerNum(int _campType, int _playerNum) {

        // Only the red camp type maps to the right side; every other value updates the left.
        if (_campType != HKGuildDefine.guildFightRedCampType) {
            labelLeftPlayerNum.text = string.Format("People: {0}", _playerNum);
        } else {
            labelRightPlayerNum.text = string.Format("People: {0}", _playerNum);
        }
    }

    public void ChangeZiyuanNum(int _campType, int _ziyuanNum) {

        if (_campType != HKGuildDefine.guildFightRedCampType) {
            sliderLeft.value = _ziyuanNum * 1f / HKGuildDefine.FightVictoryReusltNum;
            labelSliderLeftNum.text = _ziyuanNum.ToString();
        } else {
            sliderRight.value = _ziyuanNum * 1f / HKGuildDefine.FightVictoryReusltNum;
            labelSliderRightNum.text = _ziyuanNum.ToString();
        }
    }

    public void ChangeJudianNum(int _leftJudianNum, int _rightJudianNum) {

        SetJuDianData(_leftJudianNum, _rightJudianNum);
    }

    void ClearData() {

        sliderLeft.value = 0;
        sliderRight.value = 0;
        labelSliderLeftNum.text = "0";
        labelSliderRightNum.text = "0";
        labelLeftPlayerNum.text = string.Format("People: {0}", 0);
        labelRightPlayerNum.text = string.Format("People: {0}", 0);

        labelCountDown.text = "00:00";
        SetJuDianData();
        ClosePassTime();

        msgTip.OnClose();
    }

    /// <summary>
    /// Left markers fill from the start and right markers from the end, with the middle left at 0.
    /// With 5 items, left 2 and right 1 gives 1,1,0,0,2. When the counts overlap, the left check
    /// wins: left 3 and right 3 gives 1,1,1,2,2.
    /// </summary>
    void SetJuDianData(int _left = 0, int _right = 0) {

        int all = judianItems.Length;

        for (int i = 0; i < all; i++) {

            if (i < _left) {
                judianItems[i].SetData(1);
            } else if (i >= (all - _right)) {
                judianItems[i].SetData(2);
            } else {
                judianItems[i].SetData(0);
            }
        }
    }

    //--------------Pass Game Time-----------------
    void ClosePassTime() {

        CancelInvoke("UpdatePassTime");
    }

    void UpdatePassTime() {

        string colorText;
        if (waitingFight) {
            colorText = string.Format("[{0}]", HKFontColorDefine.H_D53448);
        } else {
            colorText = string.Format("[{0}]", HKFontColorDefine.H_1ECD9B);
        }

        // With countDown 2, ticks show 2, then 1, then 0, and the 0 tick stops the repeat.
        if (countDown <= 0) {
            labelCountDown.text = colorText + CommonTools.GetMinTypeBySecond(0);
            ClosePassTime();
            return;
        }

        labelCountDown.text = colorText + CommonTools.GetMinTypeBySecond(countDown);

        // The value is decremented after it is displayed, so the starting value is shown once.
        countDown--;
    }
}
