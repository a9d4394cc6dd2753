/*
 * A flat row type for the item_rune_random table whose fields are filled from table data;
 * CompatibleLocalFiled always returns false.
 */
using LitJson;

[System.Serializable]
public class table_item_rune_random : HKDataModelInterface
{
    public int id;
    public byte occupation;
    public byte position;
    public short item_level;
    public string des;
    public string des_i18n;
    public int skill_id;
    public byte grade;
    public int odds_min;
    public int odds_max;
    public int buff_id;
    public int buff_level_min;
    public int buff_level_max;
    public byte trigger_type;
    public int odds;
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
