using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One mercenary at one grade. It is the sprite data a mercenary is made from (HKMercenL reads
/// its Data as this row), so id, avatarid, skill and the base stats come from HKSpriteData; its
/// table fills them too (DataExtendParent, as the monster rows).
/// </summary>
[Serializable]
[DataExtendParent]
public class table_mercen_model : HKSpriteData, HKDataModelInterface
{
    public int mercen_id;
    public string mercen_name_i18n;
    public string icon;
    public int grade;
    public int element;
    public int exp;
    public int hp;
    public int add_hp;
    public int add_attack;
    public int add_defence;
    public int add_hurt_add;
    public int add_hurt_red;
    public string skill_ids;
    public int halo;
    public int chip;
    public int chip_num;
    public string mercen_audio;
    public string tips_i18n;
    /// <summary>
    /// Where the model stands in the UI: three numbers joined by '#', like table_zuoqi_avatar's.
    /// </summary>
    public string ui_position;
    public string ui_angle;
    public string ui_scale;

    public Vector3 ui_position_vector3
    {
        get { return CommonTools.parseParamVector3(ui_position, '#'); }
    }

    public Vector3 ui_angle_vector3
    {
        get { return CommonTools.parseParamVector3(ui_angle, '#'); }
    }

    public Vector3 ui_scale_vector3
    {
        get { return CommonTools.parseParamVector3(ui_scale, '#'); }
    }

    /// <summary>
    /// The skill ids of the skill column ('#'-separated, as HKMercensDefine.GetSkillItemModels reads it).
    /// </summary>
    public List<int> SkillList
    {
        get
        {
            List<int> list = new List<int>();
            if (string.IsNullOrEmpty(skill))
            {
                return list;
            }
            string[] parts = skill.Split('#');
            for (int i = 0; i < parts.Length; i++)
            {
                int id;
                if (int.TryParse(parts[i], out id))
                {
                    list.Add(id);
                }
            }
            return list;
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
