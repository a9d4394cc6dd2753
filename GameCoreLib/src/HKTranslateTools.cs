/*
 * Static helpers that turn config-table strings into engine and game values. The first group
 * splits delimited text: effects as path|bind|offset with an x,y,z offset, audio as name|vol,
 * '#'-separated id lists for buffs, runes and spell types, and '#'-separated id|chance pairs for
 * follow-up spells. The Vector3 and Quaternion parsers strip parentheses so they can read Unity's
 * ToString text. That lets TransformToString store a Transform as strings in HKDalroDexTransform
 * and StringToTransform apply them back. StringToDisplay puts the hero's localized name into table
 * text.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


public class HKTranslateTools
{
    #region 字符串解析

    /// <summary>
    /// Parses the effect data by string.
    /// path|bind|offset
    /// </summary>
    /// <returns>The effect data by string.</returns>
    /// <param name="_effectInfo">Effect info.</param>
    public static HKEffectDataBase ParseEffectDataByString(string _effectInfo)
    {
        if (string.IsNullOrEmpty(_effectInfo))
            return null;

        HKEffectDataBase tmpResult = null;
        string[] strs = _effectInfo.Split('|');
        // Fewer than three fields yields null, and extra fields are ignored. For example,
        // "fx/hit|Bip01|0,1.5,0" gives path fx/hit, bind Bip01 and offset (0, 1.5, 0).
        if (strs.Length >= 3)
        {
            tmpResult = new HKEffectDataBase();
            string path = strs[0];
            tmpResult.path = path;
            string bindname = strs[1];
            tmpResult.bindName = bindname;
            string offset = strs[2];
            string[] offsetStrs = offset.Split(',');
            Vector3 offV3 = Vector3.zero;
            // An offset with fewer than three numbers leaves Vector3.zero; float.Parse throws on a
            // non-numeric part.
            if (offsetStrs.Length >= 3)
            {
                offV3.x = float.Parse(offsetStrs[0]);
                offV3.y = float.Parse(offsetStrs[1]);
                offV3.z = float.Parse(offsetStrs[2]);
            }
            tmpResult.bindOffset = offV3;
        }
        return tmpResult;
    }

    /// <summary>
    /// Parses the audio data by string name|vol
    /// </summary>
    /// <returns>The audio data by string.</returns>
    /// <param name="_info">Info.</param>
    public static HKAudioDataBase ParseAudioDataByString(string _info)
    {
        if (string.IsNullOrEmpty(_info))
            return null;

        HKAudioDataBase tmp = null;
        string[] strs = _info.Split('|');
        // Needs both name and volume, so "click|0.5" gives name click and vol 0.5; a non-numeric
        // vol makes float.Parse throw.
        if(strs.Length>=2)
        {
            string name = strs[0];
            float vol = float.Parse(strs[1]);
            
            tmp = new HKAudioDataBase(){ name = name, vol = vol};
        }
        return tmp;
    }

    //把字符串转成vector3
    public static Vector3 StringToVector3(string str)
    {
        // Removing parentheses lets "(1.0, 2.0, 3.0)" parse, since float.Parse accepts the leading
        // space in each part. Any part count other than three logs an error and returns zero.
        string[] pointArr = str.Replace(")", string.Empty).Replace("(", string.Empty).Split(new char[] { ',' });
        if (pointArr.Length == 3)
        {
            return new Vector3(float.Parse(pointArr[0]), float.Parse(pointArr[1]), float.Parse(pointArr[2]));
        }
        else
        {
            HKDebug.Error("解析坐标错误，坐标字符串：" + str, "HKDEBUG");
            return Vector3.zero;
        }
    }
    
    public static Vector3 StringToVector3(string str, char _split)
    {
        // Same parsing with a caller-chosen separator, but a wrong part count returns zero without
        // logging.
        string[] pointArr = str.Replace(")", string.Empty).Replace("(", string.Empty).Split(new char[] {_split});
        if (pointArr.Length == 3)
        {
            return new Vector3(float.Parse(pointArr[0]), float.Parse(pointArr[1]), float.Parse(pointArr[2]));
        }
        else
        {
            return Vector3.zero;
        }
    }
    //把字符串转成quaternion
    public static Quaternion StringToQuaternion(string str)
    {
        // Four parts are read in x, y, z, w order, matching Quaternion.ToString; any other count
        // returns the all-zero default struct.
        string[] pointArr = str.Replace(")", string.Empty).Replace("(", string.Empty).Split(new char[] {','});
        if (pointArr.Length == 4)
        {
            return new Quaternion(float.Parse(pointArr[0]), float.Parse(pointArr[1]), float.Parse(pointArr[2]),float.Parse(pointArr[3]));
        }
        else
        {
            return new Quaternion();
        }
    }

    /// <summary>
    /// Stores world position and rotation but local scale, each as Unity's ToString text.
    /// </summary>
    public static HKDalroDexTransform TransformToString(Transform target)
    {
        HKDalroDexTransform _transformStr = new HKDalroDexTransform();
        _transformStr.Position = target.position.ToString();
        _transformStr.Rotation = target.rotation.ToString();
        _transformStr.Scale = target.localScale.ToString();
        return _transformStr;
    }

    public static void StringToTransform(HKDalroDexTransform _HKTransform, Transform _transform)
    {
        // Assigns position and rotation in world space and scale in local space, mirroring how
        // TransformToString read them.
        _transform.position = HKTranslateTools.StringToVector3(_HKTransform.Position);
        _transform.rotation = HKTranslateTools.StringToQuaternion(_HKTransform.Rotation);
        _transform.localScale = HKTranslateTools.StringToVector3(_HKTransform.Scale);
    }

    public static void StringToTransform(string _position, string _rotation, string _scale, Transform _transform)
    {
        _transform.position = HKTranslateTools.StringToVector3(_position);
        _transform.rotation = HKTranslateTools.StringToQuaternion(_rotation);
        _transform.localScale = HKTranslateTools.StringToVector3(_scale);
    }
    
    /// <summary>
    /// 逗号分隔的RGB字符串转成颜色
    /// </summary>
    public static Color StringToColor(string _colorName)
    {
        if (string.IsNullOrEmpty(_colorName))
            return Color.clear;
        
        string[] _partColor = _colorName.Split(',');
        
        // Values are 0–255 integers scaled to 0–1, and alpha is 1. For example, "255,128,0" gives
        // (1, 0.502, 0). Empty input or fewer than three parts returns Color.clear.
        if (_partColor.Length >= 3)
        {
            int R = int.Parse(_partColor[0]);
            int G = int.Parse(_partColor[1]);
            int B = int.Parse(_partColor[2]);
            return new Color(R / 255f, G / 255f, B / 255f);
        }
        
        return Color.clear;
    }

    /// <summary>
    /// 拆分buff字段
    /// </summary>
    public static int[] GetBuffsByStr(string _str)
    {
        string buffStr = _str;
        if (string.IsNullOrEmpty(buffStr))
            return null;
        
        // Empty pieces and non-integers are skipped, so "101##abc#102" yields [101, 102]. Null or
        // empty input returns null rather than an empty array.
        var strings = buffStr.Split('#');
        var _buffs = new List<int>();
        if (strings.Length > 0)
        {
            for (int i = 0; i < strings.Length; i++)
            {
                var strBuffId = strings[i];
                if (string.IsNullOrEmpty(strBuffId))
                    continue;
                
                var buffid = -1;
                if (int.TryParse(strBuffId, out buffid))
                {
                    _buffs.Add(buffid);
                }
            }
        }
        return _buffs.ToArray();
    }

    /// <summary>
    /// Works like GetBuffsByStr but returns a List; pieces TryParse rejects, including empty ones,
    /// are dropped.
    /// </summary>
    public static List<int> ParseRunneList(string _str)
    {
        if (string.IsNullOrEmpty(_str))
            return null;
        var runnes = new List<int>();
        
        var strings = _str.Split('#');
        if (strings.Length > 0)
        {
            for (int i = 0; i < strings.Length; i++)
            {
                var s = strings[i];
                int runeId;
                if (int.TryParse(s, out runeId))
                {
                    runnes.Add(runeId);
                }
            }
        }
        return runnes;
    }

    public static Dictionary<int, float> ParseNextSpell(string _str)
    {
        if (string.IsNullOrEmpty(_str))
            return null;

        // Each '#' entry is either id or id|chance, with the chance defaulting to 1. For example,
        // "2001|0.3#2002" gives {2001: 0.3, 2002: 1}.
        var nextDic = new Dictionary<int, float>();
        var strings = _str.Split('#');
        if (strings.Length > 0)
        {
            for (int i = 0; i < strings.Length; i++)
            {
                var strPart = strings[i];
                var strSp = strPart.Split('|');
                int nextSpellId = -1;
                float prop = 1f;
                if (strSp.Length>0 && int.TryParse(strSp[0],out nextSpellId))
                {
                    // Dictionary.Add throws if the same id appears twice in the string.
                    nextDic.Add(nextSpellId,prop);
                }
                // The chance is stored only if it parses and the id is already a key; an
                // unparsable chance keeps the default 1 set at insertion.
                if (strSp.Length>1 && float.TryParse(strSp[1],out prop) && nextDic.ContainsKey(nextSpellId))
                {
                    nextDic[nextSpellId] = prop;
                }
            }
        }
        return nextDic;
    }

    /// <summary>
    /// Same splitting as ParseRunneList, returning null for null or empty input and skipping
    /// non-integer pieces.
    /// </summary>
    public static List<int> ParseSpellType(string _str)
    {
        if (string.IsNullOrEmpty(_str))
            return null;
        var spellTypes = new List<int>();
        
        var strings = _str.Split('#');
        if (strings.Length > 0)
        {
            for (int i = 0; i < strings.Length; i++)
            {
                var s = strings[i];
                int type;
                if (int.TryParse(s, out type))
                {
                    spellTypes.Add(type);
                }
            }
        }

        return spellTypes;
    }
    #endregion

    #region 表格文字解析

    public static string StringToDisplay(string _str)
    {
        // Every "[#Hero]" token becomes the current hero's localized name, so the sprite manager's
        // Hero and its Data must exist when this runs.
        return _str.Replace("[#Hero]",
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.m_name_i18n);
    }

    #endregion
}
