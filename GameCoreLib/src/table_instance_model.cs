using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// instance_model
/// </summary>
[Serializable]
public class table_instance_model : HKDataModelInterface
{
    public int id;
    public int chapter_id;
    public string instance_name;
    public string instance_name_i18n;
    public int instance_type;
    public int doom_open_level;
    //tolua exclude
    public string unlock_instance_model_ids;
    //tolua exclude
    public string unlock_need_unlock_instance_model_ids;
    public int defence_instance_config_id;
    //tolua exclude
    public byte difficulty;
    //tolua exclude
    public short grade_limit_low;
    //tolua exclude
    public short grade_limit_high;
    //tolua exclude
    public int daily_limit;
    //tolua exclude
    public int cost_physical;
    //tolua exclude
    public int instance_order;
    //tolua exclude
    public byte instance_difficulty;
    //tolua exclude
    public string model_avater;
    //tolua exclude
    public string model_position;
    //tolua exclude
    public string model_angle;
    //tolua exclude
    public int model_size;
    //tolua exclude
    public int auto_fight;

    /// <summary>
    /// (x#x#x)
    /// </summary>
    /// <returns></returns>
    public Vector3 GetModelPosition()
    {
        Vector3 vec = Vector3.zero;

        // Expects "x#y#z", e.g. "1.5#0#-2" gives (1.5, 0, -2). Any other part count gives
        // Vector3.zero. float.Parse uses the invariant culture and throws on non-numeric parts.
        // model_position must be non-null.
        string[] posintions = model_position.Split('#');

        if (posintions.Length == 3)
        {
            float x = float.Parse(posintions[0], CultureInfo.InvariantCulture);
            float y = float.Parse(posintions[1], CultureInfo.InvariantCulture);
            float z = float.Parse(posintions[2], CultureInfo.InvariantCulture);
            vec = new Vector3(x, y, z);
        }

        return vec;
    }

    /// <summary>
    /// (x#x#x)
    /// </summary>
    /// <returns></returns>
    public Vector3 GetModelAngle()
    {
        Vector3 vec = Vector3.zero;

        // Same format as GetModelPosition: any part count other than 3 gives Vector3.zero, and a
        // non-numeric part throws.
        string[] angle = model_angle.Split('#');
        if (angle.Length == 3)
        {
            float x = float.Parse(angle[0], CultureInfo.InvariantCulture);
            float y = float.Parse(angle[1], CultureInfo.InvariantCulture);
            float z = float.Parse(angle[2], CultureInfo.InvariantCulture);
            vec = new Vector3(x, y, z);
        }
        return vec;
    }

    /// <summary>
    /// 模型显示是否要星星
    /// </summary>
    /// <returns></returns>
    public bool IsShowStar()
    {
        // Stars show only for instance_type 1, and even then not for the SUMMMER or HALLOWEEN
        // difficulty labels.
        if (instance_type == 1)
        {
            if (instance_difficulty == (int)DFFICULTYLABEL.SUMMMER || instance_difficulty == (int)DFFICULTYLABEL.HALLOWEEN)
            {
                return false;
            }
        }
        else
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 兼容旧协议，本地读数据的不赋值
    /// </summary>
    /// <param name="_filedName"></param>
    /// <param name="_fieldValue"></param>
    /// <returns></returns>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        // Always false, so no field gets special handling here.
        return false;
    }
}
