/*
 * One row in the Tisheng list: it shows a module's name, toggles a selection highlight and passes
 * clicks to the owner's m_click delegate.
 */
using CatLib;
using UnityEngine;

public class HKUITishengItem : MonoBehaviour
{
    public delegate void MenuClick(HKUITishengItem _item);

    public UILabel titleLabel;
    public UISprite selectedBg;
    /// <summary>
    /// 数据
    /// </summary>
    [HideInInspector]
    public table_model_open Data;
    public MenuClick m_click;

    void Start()
    {

    }


    public void SetData(table_model_open _data)
    {
        // With null data, the previous Data and label are kept unchanged.
        if (_data == null)
            return;
        Data = _data;
        titleLabel.text = _data.model_name_i18n;
        // A refreshed item always starts unselected.
        SetSelected(false);
    }

    public void SetSelected(bool _isSelected)
    {
        selectedBg.gameObject.SetActive(_isSelected);
    }

    public void OnClick()
    {
        HKDebug.Log("----  tisheng item click", "g", "HKDEBUG");
        // Clicks are forwarded only when the owning window has set a handler.
        if (m_click != null)
        {
            m_click(this);
        }
    }
}
