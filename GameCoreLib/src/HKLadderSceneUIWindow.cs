using GameCoreLib;
using UnityEngine;

/// <summary>
/// The ladder (天梯) arena's fight window: both players' names and levels, and the countdown to
/// the start of the fight.
/// </summary>
[HKUITypeDefine(WindowType = HKUIDefine.WindowType.LadderSceneUIWindow, LayerType = WindowLayerType.Permanent)]
public class HKLadderSceneUIWindow : HKUIWindowBase
{
    public UILabel myNameLabel;
    public UILabel myLevelLabel;
    public UILabel rivalNameLabel;
    public UILabel rivalLevelLabel;
    /// <summary>
    /// The countdown before the fight; hidden when it ends.
    /// </summary>
    public UILabel countDownLabel;
    /// <summary>
    /// Seconds counted down before the fight starts (a guess: the code gives no number).
    /// </summary>
    public int countDownSeconds = 3;

    private HKSpriteL myHero;
    private HKSpriteL rivalHero;
    private int leftSeconds;

    public void setPlayerData(HKSpriteL _myHero, HKSpriteL _rivalHero)
    {
        myHero = _myHero;
        rivalHero = _rivalHero;
        ShowPlayer(myHero, myNameLabel, myLevelLabel);
        ShowPlayer(rivalHero, rivalNameLabel, rivalLevelLabel);
        if (null != countDownLabel)
        {
            countDownLabel.gameObject.SetActive(false);
        }
    }

    private void ShowPlayer(HKSpriteL _sprite, UILabel _name, UILabel _level)
    {
        if (null == _sprite || null == _sprite.Data)
        {
            return;
        }
        if (null != _name)
        {
            _name.text = _sprite.Data.m_name;
        }
        if (null != _level)
        {
            _level.text = _sprite.Data.level.ToString();
        }
    }

    /// <summary>
    /// Starts the countdown shown before the fight.
    /// </summary>
    public void countDownFightStart()
    {
        leftSeconds = countDownSeconds;
        CancelInvoke("UpdateCountDown");
        if (null != countDownLabel)
        {
            countDownLabel.gameObject.SetActive(true);
            countDownLabel.text = leftSeconds.ToString();
        }
        InvokeRepeating("UpdateCountDown", 1f, 1f);
    }

    private void UpdateCountDown()
    {
        leftSeconds--;
        if (leftSeconds <= 0)
        {
            CancelInvoke("UpdateCountDown");
            if (null != countDownLabel)
            {
                countDownLabel.gameObject.SetActive(false);
            }
            // The countdown is over: the fight begins once the server answers.
            HKRequestManager.getInstance().ReqLadderFightBegin();
            return;
        }
        if (null != countDownLabel)
        {
            countDownLabel.text = leftSeconds.ToString();
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        CancelInvoke("UpdateCountDown");
    }
}
