/*
 * Keeps an integer nowValue inside [minValue, maxValue] and lets the player change it with a
 * slider, four buttons and a text input. Every input path goes through ChangeValue, which rejects
 * out-of-range values and syncs the input text, the slider position and the onValueChange
 * callback. Init sets the range and must run before use. The slider stays hidden behind its shadow
 * until Init finds more than one possible value.
 */
using UnityEngine;

/// <summary>
/// 数量设置组件。
/// this script after UIInput play onChange callback.
/// </summary>
public class HKQuantityOptionComponet : MonoBehaviour {

    public delegate void OnValueChangeDelegate(int _value);
    /// <summary>
    /// Called with the new value after each accepted change; it is not called for rejected values.
    /// </summary>
    public OnValueChangeDelegate onValueChange;

    public UIButton minBtn;
    public UIButton maxBtn;
    public UIButton addBtn;
    public UIButton subBtn;
    public UISlider sliderBar;
    public GameObject sliderShadow;
    public UIInput countInput;

    public int minValue;
    public int maxValue;
    public int nowValue;

    private void Awake() {
        sliderBar.onDragFinished = OnDragFinished;
        EventDelegate.Add(sliderBar.onChange, OnSliderChange);
        EventDelegate.Add(minBtn.onClick, OnBtnClick);
        EventDelegate.Add(maxBtn.onClick, OnBtnClick);
        EventDelegate.Add(addBtn.onClick, OnBtnClick);
        EventDelegate.Add(subBtn.onClick, OnBtnClick);
        EventDelegate.Add(countInput.onSubmit, OnInputSubmit);
        sliderBar.gameObject.SetActive(false);
        sliderShadow.SetActive(true);
    }

    /// <summary>
    /// 初始化参数
    /// </summary>
    /// <param name="_minValue"></param>
    /// <param name="_maxValue"></param>
    public void Init(int _minValue, int _maxValue) {
        minValue = _minValue;
        nowValue = _minValue;
        maxValue = _maxValue;
        // A maximum below the minimum is raised to it; for example, Init(5, 3) gives the range
        // 5..5, which hides the slider.
        if (maxValue < minValue) {
            maxValue = minValue;
        }
        sliderBar.value = ((float)minValue) / _maxValue;
        // The slider is shown only when the range holds more than one value.
        sliderBar.gameObject.SetActive(maxValue == minValue ? false : true);
        sliderShadow.SetActive(!sliderBar.gameObject.activeSelf);
        ChangeValue(minValue);
    }

    private void OnBtnClick() {
        var currBtn = UIButton.current;
        if (currBtn == minBtn) {
            ChangeValue(minValue);
        } else if (currBtn == maxBtn) {
            ChangeValue(maxValue);
        } else if (currBtn == addBtn) {
            ChangeValue(nowValue + 1);
        } else if (currBtn == subBtn) {
            ChangeValue(nowValue - 1);
        }
    }

    private void OnDragFinished() {
        var valuePercentage = sliderBar.value * maxValue;
        // The slider position is scaled by maxValue and rounded up; with maxValue 10, a position
        // of 0.43 gives 4.3, which becomes 5, and the result is then raised to minValue if it is
        // lower.
        var value = Mathf.CeilToInt(valuePercentage);
        if (value < minValue) {
            value = minValue;
        }
        ChangeValue(value);
    }

    private void OnSliderChange() {
        // Any slider change uses the same mapping as a finished drag.
        OnDragFinished();
    }

    private void OnInputSubmit() {
        HKDebug.Log("OnSubmit");
        int value;
        // Text that is not a number is ignored, and the typed text stays in the input.
        if (int.TryParse(countInput.value, out value)) {
            ChangeValue(value);
        }
    }

    /// <summary>
    /// 修改显示值。
    /// </summary>
    /// <param name="_value">目标值，超过最大最小值则不做修改</param>
    private void ChangeValue(int _value) {
        // Out-of-range values are dropped rather than clamped, so pressing add at the maximum
        // changes nothing.
        if (_value > maxValue) {
            return;
        }
        if (_value < minValue) {
            return;
        }
        nowValue = _value;
        countInput.value = nowValue.ToString();
        // This is the inverse of the mapping in OnDragFinished: the position is nowValue divided
        // by maxValue.
        sliderBar.value = ((float)nowValue) / maxValue;
        if (onValueChange != null) {
            onValueChange(nowValue);
        }
    }
}
