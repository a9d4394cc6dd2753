/*
 * Backs one tab button in the seven-day target window, either a bottom day tab or a top category
 * tab. SetData records the row and the 1-based index, renames the GameObject to that index and,
 * for bottom tabs only, fills the title. Clicks go to the window through the m_click delegate.
 */
using UnityEngine;

public class HKUISevenDayTargetTabItem : MonoBehaviour 
{
    public delegate void MenuClick(HKUISevenDayTargetTabItem _sevenDayItem);
    public UISprite selectedBg;//选中时出现的背景
    public UISprite redDot;//红点

    public UILabel dayTitleText;//横向界面时，显示第几天标题，底部为显示领取第几天的宝箱

    private int index;//当前index是第几天的奖励数据   
    private int flag;//用来判断是上面，还是下面的tab标题
    public MenuClick m_click;

    public int Index
    {
        get {
            return index;
        }
        set {
            index = value;
        }
    }

    public void SetData(int _flag, int _index)
    {
        flag = _flag;
        index = _index;
        gameObject.name = index.ToString();

        //底部要显示领取第几天的宝箱标题
        if (flag == 0)
        {
            // Flag 0 marks a bottom tab. Top tabs, which have any other flag, get their titles
            // from the window later.
            SetBottomTitle();
        }
    }

    //设置底部tab显示的标题
    private void SetBottomTitle()
    {
        var titleStr = string.Format(HKI18NDefine.SignTips6, CommonTools.GetMaxNumByNumForTen(index));
        dayTitleText.text = titleStr;
    }

    //设置tab的标题
    public void SetTabTitle(string _titleStr)
    {
        // A tab without a title label ignores the call.
        if (null != dayTitleText)
        {
            dayTitleText.text = _titleStr;
        }
    }

    //设置tab状态
    public void SetSelected(bool _isSelected)
    {
        selectedBg.gameObject.SetActive(_isSelected);
    }

    public void SetRedDot(bool _isRedDot)
    {
        redDot.gameObject.SetActive(_isRedDot);
    }

    public bool isShowRedDot()
    {
        // activeInHierarchy is false whenever this tab or a parent is inactive, even if the dot
        // itself was switched on.
        return redDot.gameObject.activeInHierarchy;
    }

    public void OnClick()
    {
        // With no handler assigned, a click does nothing and no sound plays.
        if (m_click != null)
        {
            m_click(this);
            HKAudio.Play("Sound_UI_Item_Selected", 1f);
        }
    }
}
