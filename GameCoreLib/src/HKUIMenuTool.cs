/*
 * Static helpers for groups of menu items. They skip null items.
 */
using UnityEngine;
using System.Collections.Generic;
public partial class HKUIMenuTool
{
    public HKUIMenuTool()
    {
    }
    public static void SetItemSelected(System.Collections.Generic.List<HKUIMenuItem> _list, HKUIMenuItem _item)
    {
        for (int i = 0; i < _list.Count; i++)
        {
            HKUIMenuItem menuItem = _list[i];
            if (menuItem == null)
            {
                continue;
            }
            // Only the item equal to _item is selected. If _item is not in the list, every item is
            // deselected.
            menuItem.ChangeSelected(menuItem == _item);
        }
    }
    public static void SetItemShowRed(HKUIMenuItem _item, bool _isShow)
    {
        if(_item == null)
        {
                return;
        }
        
        _item.ShowRed(_b:  _isShow);
    }
    public static void SetItemName(HKUIMenuItem _item, string _str)
    {
        if(_item == null)
        {
                return;
        }
        
        _item.ChangeName(_str:  _str);
    }

}
