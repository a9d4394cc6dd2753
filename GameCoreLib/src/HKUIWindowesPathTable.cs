/*
 * Defines the asset that lists window configurations, and the WindowModel record each entry holds:
 * window type, prefab path, root type and display flags. The table hands its list to the
 * HKScriptableObject base through GetDatas. WindowModel exposes its window type as the integer
 * ASSIST_KEY.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;



public class HKUIWindowesPathTable : HKScriptableObject<WindowModel>
{
    public List<WindowModel> Datas = new List<WindowModel>();

    protected override List<WindowModel> GetDatas()
    {
        return Datas;
    }
}

[Serializable]
public class WindowModel : HKDataModelInterface
{
    /// <summary>
    /// None is the default, so an entry left unset in the asset maps to None in the manager's
    /// lookup.
    /// </summary>
    public HKUIDefine.WindowType WindowType = HKUIDefine.WindowType.None;
    public string Path;
    public HKUIDefine.RootType RootType = HKUIDefine.RootType.CommonUI;
    public bool LifeByScene;
    public bool IsDefault;
    public bool IsFullScreen;

    public int ASSIST_KEY
    {
        get
        {
            return (int)WindowType;
        }

        // Casting the integer back to the enum stores any value, even one with no matching
        // WindowType member.
        set
        {
            WindowType = (HKUIDefine.WindowType)value;
        }
    }

    public string LUID
    {
        get
        {
            throw new NotImplementedException();
        }

        set
        {
            throw new NotImplementedException();
        }
    }

    public int PRIMARY_KEY
    {
        get
        {
            throw new NotImplementedException();
        }

        set
        {
            throw new NotImplementedException();
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        throw new NotImplementedException();
    }
}
