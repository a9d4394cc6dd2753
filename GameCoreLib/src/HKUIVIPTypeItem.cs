/*
 * Displays a second-level VIP tab: it stores the tab's index and toggles its selected sprite,
 * label colour and red point.
 */
using UnityEngine;

/// <summary>
/// VIP二级页签
/// </summary>
public class HKUIVIPTypeItem : MonoBehaviour {

    [SerializeField]
    public UILabel labelName;
    [SerializeField]
    public UISprite spriteSelected;
    /// <summary>
    /// 当前index全局唯一
    /// </summary>
    public int currIndex;
    [SerializeField]
    public UISprite redPoint;

    public void SetData(int _index)
    {
        // A tab always starts deselected after SetData, so the active tab needs a later
        // ChangeSelect(true).
        currIndex = _index;
        ChangeSelect(false);
    }

    public void ChangeSelect(bool b)
    {
        spriteSelected.gameObject.SetActive(b);
        if (b == false)
            labelName.color = HKFontColorDefine.C_Window_Tab_Normal;
        else
            labelName.color = HKFontColorDefine.C_Window_Tab_Selected;
    }

    public void SetPoint(bool _show)
    {
        redPoint.gameObject.SetActive(_show);
    }
}
