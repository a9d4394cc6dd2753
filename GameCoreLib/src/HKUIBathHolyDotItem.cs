/*
 * Draws one numbered marker on the bathing progress bar, driven entirely by the stage window. It
 * places itself at its stage's offset, toggles its selected sprite, shows a crit value label and
 * plays a short particle effect. Each setter skips a widget reference that is not assigned.
 */
using UnityEngine;
using CatLib;
using CatLib.API.Timer;
using GameCoreLib;

/// <summary>
/// 沐浴神光进度点.
/// </summary>
public class HKUIBathHolyDotItem : MonoBehaviour
{
    private int index;

    public int Index
    {
        get
        {
            return index;
        }

        set
        {
            index = value;
        }
    }

    public UISprite NormalDotBg;

    public UISprite SelectedDotBg;

    public UILabel DotNum;

    public UILabel BaojiNum;

    public ParticleSystem effectUI;


    /// <summary>
    /// The offset is (index - 1) times the spacing. The window numbers dots from 2, so with spacing
    /// 100, dot 2 sits at x 100 and dot 3 at x 200. Scale and rotation are reset because the object
    /// may have just been reparented.
    /// </summary>
    public void SetInitData(int _index, float _dertWidth)
    {
        Index = _index;
        SetShowSelectedBg(false);
        SetDotNum(_index);
        SetBaojiNum(0);
        SetDotPosition(new Vector3((_index - 1) * _dertWidth, 0, 0));
    }

    public void SetData(bool _isSelected, bool _isShowBaoji, float _baojiValue)
    {
        SetShowSelectedBg(_isSelected);
        if (_isShowBaoji)
        {
            SetBaojiNum(_baojiValue);
        }
        else
        {
            SetBaojiNum(0);
        }
    }

    public void SetShowSelectedBg(bool _isShow)
    {
        if (null != SelectedDotBg)
        {
            SelectedDotBg.gameObject.SetActive(_isShow);
        }
    }

    public void SetDotNum(int _index)
    {
        if (null != DotNum)
        {
            DotNum.text = _index.ToString();
        }
    }

    /// <summary>
    /// 设置暴击值.
    /// </summary>
    public void SetBaojiNum(float _baojiNum)
    {
        if (null != BaojiNum)
        {
            // Zero clears the label, so 0 also serves to hide the crit value.
            if (_baojiNum == 0)
            {
                BaojiNum.text = string.Empty;
            }
            else
            {
                BaojiNum.text = string.Format(HKI18NDefine.BaojiNumStr, _baojiNum);
            }
        }
    }

    public void SetDotPosition(Vector3 _pos)
    {
        gameObject.transform.localPosition = _pos;
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.localEulerAngles = Vector3.zero;
    }

    /// <summary>
    /// Hides the effect object again from a one-second timer after starting it.
    /// </summary>
    public void PlayEffect()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(effectUI, true, false);
        App.Make<ITimerManager>().Make(() =>
        {
            if (null != effectUI)
            {
                effectUI.gameObject.SetActive(false);
            }
        })
        .Interval(1f, 1);
    }
}
