/*
 * Marks as selected each icon whose level equals the clicked item's level and deselects all the
 * rest.
 */
using System.Collections.Generic;


/// <summary>
/// 军衔图标item工具
/// </summary>
public class HKUIPeeragIconItemTools
{

    public static void SetSelected(List<HKUIPeeragIconItem> _list, HKUIPeeragIconItem _currItem)
    {

        for (int i = 0; i < _list.Count; i++)
        {
            _list[i].SetSelected(_list[i].data.level==_currItem.data.level);
        }

    }





}
