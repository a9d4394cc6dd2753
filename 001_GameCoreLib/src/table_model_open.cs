using System;

/// <summary>
/// When a module (feature) opens and how it is shown.
/// </summary>
[Serializable]
public class table_model_open : HKDataModelInterface
{
    public int id;
    public int model_id;
    public string model_name_i18n;
    public string model_icon;
    public string model_pic;
    public int model_window_id;
    public int order_id;
    public int unlock_level;
    public int done_task;
    public int is_advance;
    public int is_open_trailer;
    public string tip_title_i18n;
    public string tip_desc_i18n;
    /// <summary>
    /// Item ids shown as the module's rewards, '#'-separated.
    /// </summary>
    public string show_reward;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
