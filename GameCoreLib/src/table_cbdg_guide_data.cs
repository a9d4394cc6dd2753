/*
 * Holds one cbdg guide row: an id and a content_i18n string. No column is handled locally.
 */
using System;

/// <summary>
///     成就定国表引导数据
/// </summary>
[Serializable]
public class table_cbdg_guide_data : HKDataModelInterface
{
    public int id;
    public string content_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
