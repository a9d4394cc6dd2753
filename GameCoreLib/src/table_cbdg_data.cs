/*
 * Holds one cbdg_data row: name, rewards, a condition type with one int parameter, a scene id, and
 * two avatar displays with UI position, angle and scale.
 */
using System;

/// <summary>
///     成就定国数据
/// </summary>
[Serializable]
public class table_cbdg_data : HKDataModelInterface
{
    public int id;
    public string name;
    public string name_i18n;
    public string rewards;
    public int condition_type;
    public int condition_params;
    public int scene_id;

    public string avatar1;
    public string ui_postion1;
    public string ui_angle1;
    public int ui_scale1;

    public string avatar2;
    public string ui_postion2;
    public string ui_angle2;
    public int ui_scale2;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
