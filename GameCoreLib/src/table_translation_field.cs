/*
 * One translation_field row pairing a translation_item text with its translation_item_i18n
 * counterpart; CompatibleLocalFiled returns false.
 */
using System;

[Serializable]
public class table_translation_field : HKDataModelInterface
{
    public int id;
    public string translation_item;

    public string translation_item_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
