/*
 * Holds one row of the bjzc_shenxiang config table: a type, a refresh interval, and avatars with
 * their UI position, angle and scale settings.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class table_bjzc_shenxiang_config : HKDataModelInterface
{
    public int id;
    public int type;
    public int refresh_interval;
    public string name_i18n;
    public string avatar;
    public string show_reward;
    public string ui_postion;
    public string ui_angle;
    public float ui_scale;
    public int day_coll_num;
    public string avatar1_des_i18n;
    public string avatar1;
    public string ui_postion1;
    public string ui_angle1;
    public int ui_scale1;
    public string avatar2_des_i18n;
    public string avatar2;
    public string ui_postion2;
    public string ui_angle2;
    public int ui_scale2;
    public table_bjzc_shenxiang_config()
    {
    }

    /// <summary>
    /// Returns false for every field name, so no column is handled locally here.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
