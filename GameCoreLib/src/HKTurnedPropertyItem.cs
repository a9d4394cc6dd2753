/*
 * Shows one property row with a name, the current value, the next value and an icon. The
 * UpdateInfo overloads fill the labels but keep the next-value label hidden. UpgradeFx later
 * reveals that label after a delay, optionally plays a particle effect, and optionally fades the
 * label out. UpdateInfo is expected to run before UpgradeFx.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 方便获取控件
/// </summary>
public class HKTurnedPropertyItem : MonoBehaviour
{
    public UILabel NameUiLabel;

    public UILabel OldUiLabel;

    public UILabel NextUiLabel; 

    public UISprite Icon;
    
    public ParticleSystem Fx;
     
    public void UpdateInfo(string _name,string _curentNum, string _nextNum, string _iconName)
    {
        NameUiLabel.text = _name; 
        OldUiLabel.text = _curentNum;
        NextUiLabel.text = _nextNum;
        NextUiLabel.enabled = false;
        Icon.spriteName = _iconName;
    }

    /// <summary>
    /// 方便调用的接口
    /// </summary>
    /// <param name="_name"></param>
    /// <param name="_currentNum"></param>
    /// <param name="_nextNum"></param>
    /// <param name="_iconName"></param>
    public bool UpdateInfo(string _name, int _currentNum, int _nextNum, string _iconName)
    {
        // A next value of zero or less leaves every label untouched and returns false, so the
        // caller can skip or hide the row.
        if (_nextNum <= 0)
        {
            return false;
        }

        NameUiLabel.text = _name;
        OldUiLabel.text = _currentNum.ToString();
        // The label shows the gain, not the new total: current 120 and next 150 give "+30".
        int num = _nextNum - _currentNum;
        NextUiLabel.text = "+" + num;
        NextUiLabel.enabled = false;
        Icon.spriteName = _iconName;
        return true;
    }

    public void UpgradeFx(float delayTime, bool _isStay = true)
    {
        // Hidden at once so the label stays invisible for the whole delay.
        NextUiLabel.enabled = false;

        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(delayTime, delegate ()
        {
            // The label may have been destroyed by the time the delayed callback runs.
            if (NextUiLabel == null)
            {
                return;
            }

           // Alpha is forced back to 1 because an earlier fade may have left the label
           // transparent.
           Color _color = NextUiLabel.color;
            _color.a = 1.0f;
            NextUiLabel.color = _color;
            NextUiLabel.enabled = true;

            if (Fx != null)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(Fx, true);
            }

            // When _isStay is false, after one more second the label's alpha is driven by
            // PlayAnimationFloat, which writes each value o into the colour.
            if (!_isStay)
            {
                HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1.0f, delegate () {
                    HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().PlayAnimationFloat(1.0f, 0, 1.0f, (o) => {
                        _color = NextUiLabel.color;
                        _color.a = o;
                        NextUiLabel.color = _color;
                    });
                });
            }
        });
    }
}
