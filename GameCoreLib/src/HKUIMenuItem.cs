/*
 * Tab entry in a menu. It swaps its background and selected sprites, colours its label, shows a
 * red dot, changes its name and passes clicks to m_click. GetOrderId gives a sort key from the
 * module open table.
 */
using UnityEngine;
using System;
using static HKModuleDefine;
public class HKUIMenuItem : UnityEngine.MonoBehaviour
{
    public UILabel labelName;
    public UISprite spriteBG;
    public UISprite spriteSelect;
    public UISprite spriteRed;
    public moduleType moduleType;
    public bool custom_label_color;
    public Color custom_color_normal = Color.white;
    public Color custom_color_select = Color.white;
    public MenuClick m_click;
    public bool useTemplate = true;
    public HKUIMenuItem()
    {
    }
    /// <summary>
    /// With useTemplate set, the label gets a fixed size, style, colour and layout.
    /// custom_label_color is only read here when useTemplate is off, but ChangeSelected checks it
    /// either way.
    /// </summary>
    private void Awake()
    {
        if(this.useTemplate)
        {
            if(this.labelName != null)
            {
                this.labelName.fontSize = 30;
                this.labelName.fontStyle = FontStyle.Normal;
                this.labelName.color = HKFontColorDefine.C_Window_Tab_Normal;
                this.UpdateFontSize();
            }
        }
        else if(this.custom_label_color)
        {
            this.labelName.color = this.custom_color_normal;
        }
    }
    public void ChangeSelected(bool _b)
    {
        // The background and selected sprites are always opposite, so exactly one of them is
        // visible.
        this.spriteBG.gameObject.SetActive(!_b);
        this.spriteSelect.gameObject.SetActive(_b);
        if(this.custom_label_color)
        {
            this.labelName.color = _b ? this.custom_color_select : this.custom_color_normal;
        }
        else
        {
            this.labelName.color = _b ? HKFontColorDefine.C_Window_Tab_Selected : HKFontColorDefine.C_Window_Tab_Normal;
        }
    }
    public void ShowRed(bool _b)
    {
        this.spriteRed.gameObject.SetActive(_b);
    }
    public void ChangeName(string _str)
    {
        if(string.IsNullOrEmpty(_str) == true)
        {
                return;
        }
        
        // Null or empty names leave the old text in place. Trailing spaces are dropped before
        // display.
        _str = _str.TrimEnd(' ');
        this.labelName.text = _str;
        this.UpdateFontSize();
    }
    public void OnClick()
    {
        // The sound plays even when no handler is set.
        HKAudio.Play("菜单中页签选择", 1f);
        if(this.m_click == null)
        {
                return;
        }
        
        this.m_click.Invoke(this);
    }
    /// <summary>
    /// Falls back to _listCount minus 100 when moduleType is 0, when no table row exists, or when
    /// order_id is 0. For example, with 5 items the result is -95.
    /// </summary>
    public int GetOrderId(int _listCount)
    {
        int defaultOrder = _listCount - 100;
        if(this.moduleType == 0)
        {
                return defaultOrder;
        }
        
        table_model_open openData = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(this.moduleType);
        if((openData == null) || (openData.order_id == 0))
        {
                return defaultOrder;
        }
        
        return openData.order_id;
    }
    public void UpdateFontSize()
    {
        if(this.useTemplate == false)
        {
                return;
        }
        
        if(this.labelName == null)
        {
                return;
        }
        
        // The label shrinks its text to fit a 120 by 40 box instead of overflowing. This step is
        // skipped for non-template items.
        this.labelName.overflowMethod = UILabel.Overflow.ShrinkContent;
        this.labelName.spacingX = -1;
        this.labelName.spacingY = -2;
        this.labelName.width = 120;
        this.labelName.height = 40;
    }
    public delegate void MenuClick(HKUIMenuItem _menuClickItem);

}
