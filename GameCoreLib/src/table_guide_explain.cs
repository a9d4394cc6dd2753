/*
 * Row model for a guide explanation entry holding option, title and content strings with their
 * i18n variants.
 */
using System;
using CatLib;

[Serializable]
public class table_guide_explain : HKDataModelInterface
{
    public int id;
    public string option;
    public string option_i18n;
    public string title;
    public string title_i18n;
    public string content;
    public string content_i18n;

    /// <summary>
    /// Accepts only the "id" field; the cast throws InvalidCastException unless the value is a
    /// boxed int, and any other name or null returns false.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        bool result;
        if (_filedName != null)
        {
            if (!(_filedName == "id"))
            {
                result = false;
                return result;
            }
            id = (int)_fieldValue;
            return true;
        }
        result = false;
        return result;
    }
}
