/*
 * Holds one tomorrow_receive row with numeric ids and counts and unparsed display strings;
 * CompatibleLocalFiled returns false for every field.
 */
using System;

[Serializable]
public class table_tomorrow_receive
{
    public int id;
    public int occ_id;
    public int goods;
    public int num;
    public string position;
    public string rotation;
    public string scale;
    public string item_desc;
    public string item_desc_i18n;
    public string avatar;
    public int turn;
    public string icon;
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
