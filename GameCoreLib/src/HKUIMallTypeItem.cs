/*
 * One tab in the shop's category list: it keeps its table_shop_multi_lable row for the owner to
 * read back with GetData, shows the label name and toggles its selected mark.
 */
using UnityEngine;

/// <summary>
/// 通常商店左侧的一个分栏页签
/// </summary>
public class HKUIMallTypeItem : MonoBehaviour
{
    public UILabel labelName;
    /// <summary>
    /// 选中时显示
    /// </summary>
    public GameObject selectedObj;

    private table_shop_multi_lable currData;

    public void SetData(table_shop_multi_lable _data)
    {
        currData = _data;
        labelName.text = _data.lable_name_i18n;
    }

    public table_shop_multi_lable GetData()
    {
        return currData;
    }

    public void ChangeSelected(bool _selected)
    {
        selectedObj.SetActive(_selected);
    }
}
