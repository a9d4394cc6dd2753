/*
 * One day tab of the seven-day event screen: it shows its day number, its selected and greyed-out
 * looks and a tip marker, and it reports clicks through onTabClick.
 */
using UnityEngine;

/// <summary>
/// 7日狂欢 tab
/// </summary>
public class HKCarnivalTab : MonoBehaviour
{
    public UISprite normalBg;
    public UISprite selectBg;
    public UILabel tagLabel;
    public UISprite tipSp;

    public int _data;
    public int Data
    {
        get { return _data; }
        set
        {
            _data = value;
            if (tagLabel != null)
            {
                // The value indexes HKI18NDefine.ChinaNumber directly, so it must stay within that
                // array's range.
                tagLabel.text = string.Format("Day {0}", HKI18NDefine.ChinaNumber[_data]);
            }
        }
    }


    void Awake()
    {
        if (tipSp != null)
        {
            tipSp.enabled = false;
        }
    }

    #region 事件回调     
    /// <summary>
    /// NGUI sends OnClick to the tab's GameObject; the tab passes itself so the window can read
    /// Data.
    /// </summary>
    void OnClick()
    {
        if (onTabClick != null)
        {
            onTabClick(this);
        }
    }
    #endregion
    #region 功能函数
    public void SetSelectState(bool _isSelect)
    {
        if (selectBg != null)
        {
            selectBg.enabled = _isSelect;
        }
        // A greyed-out tab keeps its label color when selected, so SetBlackAndWhite has to run
        // before SetSelectState for the flag to take effect, as the window's init does.
        if (!isBlack && tagLabel != null)
        {
            tagLabel.color = _isSelect ? new Color(0.18431373F, 0.8627451F, 0.8392157F) : new Color(0.78039217F, 0.9098039F, 0.9372549F);
        }
    }
    private bool isBlack = false;
    public void SetBlackAndWhite(bool _isBlack)
    {
        isBlack = _isBlack;
        Color targetColor = isBlack ? Color.black : Color.white;
        // Both backgrounds are tinted with no null check, unlike the other sprite fields.
        normalBg.color = targetColor;
        selectBg.color = targetColor;
    }
    public void ShowTip(bool _isShow)
    {
        if (tipSp != null)
        {
            tipSp.enabled = _isShow;
        }
    }
    /// <summary> 
    /// 页签点击事件 
    /// </summary> 
    public delegate void OnTabClickDelegate(HKCarnivalTab _tab);
    public OnTabClickDelegate onTabClick;
    #endregion
}
