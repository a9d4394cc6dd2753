/*
 * Defines the buff table row and the parsed per-stage effect and audio data that the buff data
 * manager caches for it. table_buff holds the raw columns plus a derived name color, which
 * CompatibleLocalFiled fills from the nameColor column. The other three classes are containers
 * whose lists are created empty at construction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class table_buff : HKDataModelInterface
{
    public int id;
    public string des;
    public string des_i18n;
    public int type;
    public int priority;
    public int turned_type;
    public int buff_level;
    public string name;
    public string name_i18n;
    public string buff_des;
    public string buff_des_i18n;
    public string buff_icon;
    public string head_icon;
    public int isFriend;
    public int time_type;
    public float continued_time;
    public float interval_time;
    public int target;
    public int is_infectious;
    public float infectious_radius;
    public int delbuff;
    public string bufftips;
    public string param_type;
    public string param_key;
    public string parmams;
    public string buffeffect;

    public int buffgroupid;
    public int overlayType;
    public string nameColor;
    
    public byte dead_remove;
    public byte broadcast_effect;

    private List<int> rejectBuffList = new List<int>();
    public List<int> RejectBuffList
    {
        get => rejectBuffList;
        set => rejectBuffList = value;
    }

    /// <summary>
    /// Default name color when no usable nameColor is given: each channel is 195/255, about 0.765,
    /// which is a light gray with alpha 1.
    /// </summary>
    private Color colorByName = new Color(195 / 255f, 195 / 255f, 195 / 255f);
    public Color ColorByName
    {
        get => colorByName;
        set => colorByName = value;
    }

    /// <summary>
    /// Returns true only for nameColor, after storing the text. The parsed color replaces
    /// ColorByName unless StringToColor returns Color.clear, in which case the gray default stays.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        if (_filedName == "nameColor")
        {
            nameColor = (string) _fieldValue;
            var col = HKTranslateTools.StringToColor(nameColor);
            if (col != Color.clear)
                ColorByName = col;
            return true;
        }

        return false;
    }
}

[Serializable]
public class Local_BuffData
{
    public int buffId;

    public List<BuffEffectStage> buffEffects = new List<BuffEffectStage>();
    public List<BuffAudioStage> buffSounds = new List<BuffAudioStage>();
}

[Serializable]
public class BuffEffectStage
{
    public HKBuffDefine.HKBuffStage buffStage;
    
    public List<HKEffectDataBase> effectList = new List<HKEffectDataBase>();
}

[Serializable]
public class BuffAudioStage
{
    public HKBuffDefine.HKBuffStage buffStage;
    
    public List<HKAudioDataBase> buffSounds = new List<HKAudioDataBase>();
}
