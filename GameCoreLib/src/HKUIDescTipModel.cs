/*
 * Builds a tip row's display text from its type. Titles are wrapped in 【】. Descriptions are
 * indented four spaces and get the H_99ADE5 color tag unless they already begin with '['. An empty
 * description leaves str unset.
 */
using System;

public class HKUIDescTipModel
{
    public HKDescTipDefine.DescTipType currShowType;
    public string str;

    public HKUIDescTipModel(HKDescTipDefine.DescTipType _type, string _str)
    {
        currShowType = _type;
        
        if (currShowType == HKDescTipDefine.DescTipType.title)
        {
            str = string.Format("【{0}】",_str);
        }
        else
        {
            if (!string.IsNullOrEmpty(_str))
            {
                char firstChar = _str[0];
               
                // A leading '[' counts as the text carrying its own tag, so no default color is
                // added.
                if (!firstChar.Equals('['))
                {
                    str = string.Format("    [{1}]{0}",_str,HKFontColorDefine.H_99ADE5);
                }
                else
                {
                    str = string.Format("    {0}", _str);
                }
            }
        }
        
    }
}
