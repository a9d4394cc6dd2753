/*
 * Holds one chat expression row: id, expression text and its name. No column is handled locally.
 */
using System;

[Serializable]
public class table_chat_expression : HKDataModelInterface
{
    public int id;
    public string expression;
    public string expression_name;
    public string expression_name_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
