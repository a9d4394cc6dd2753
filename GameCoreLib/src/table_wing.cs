using System;

/// <summary>
/// One wing: its names and pictures, the fragments that compose it, the day it opens and where its
/// UI model stands. model_pos / grid_model_pos hold "x,y,z|rx,ry,rz|scale" (the column names and
/// the separators are a guess from HKWingItemData.ModelPosList / GridViewModelPosList).
/// </summary>
[Serializable]
public class table_wing : HKDataModelInterface
{
    public int id;
    public string name_i18n;
    public string pic_name;
    public string icon;
    public int wing_grade;
    public string avatar_id;
    public string wing_sound_name;
    public int compose_item_id;
    public int compose_item_num;
    public int server_open_day;
    public string model_pos;
    public string grid_model_pos;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
