/*
 * Serializable power_config row, found by property_id, whose exchange_value converts that
 * property's stat into power.
 */
using System;

[Serializable]
public class table_power_config : HKDataModelInterface
{
    public int property_id;
    public string property_name;
    public string property_name_i18n;
    public float exchange_value;
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
