using System.Collections.Generic;
using CatLib;
using GameCoreLib;
using LitJson;
using UnityEngine;

/// <summary>
/// 换装管理: dresses a character model (a skeleton) with the avatars of its equipment, the
/// occupation's default parts filling the positions no equipment covers, and holds the effect
/// paths of each transformation's levels.
/// </summary>
public static class HKClothManager
{
    /// <summary>
    /// 变身形态 -> 各阶的特效路径, filled by LoadFXBindInfos.
    /// </summary>
    public static readonly Dictionary<HKSpriteDefine.HKPlayerState, HKTurnedFxPaths> TurnedFxDict = new Dictionary<HKSpriteDefine.HKPlayerState, HKTurnedFxPaths>();

    /// <summary>
    /// 角色绑点: reads the effect paths of every transformation from the json config
    /// HKConfig/FXBindInfos, e.g. {"Fire":["FX/a","FX/b"]} gives Fire's level 0 "FX/a" and level
    /// 1 "FX/b". Keys that name no form are skipped; without the config the dictionary stays empty.
    /// </summary>
    public static void LoadFXBindInfos()
    {
        TurnedFxDict.Clear();
        TextAsset config = HKResLoad.GetInstance().Load("FXBindInfos", false, AssetBundleType.json, "HKConfig") as TextAsset;
        if (null == config || string.IsNullOrEmpty(config.text))
        {
            HKDebug.Error("角色绑点配置为空", "HKDEBUG");
            return;
        }

        Dictionary<string, string[]> infos = JsonMapper.ToObject<Dictionary<string, string[]>>(config.text);
        foreach (var item in infos)
        {
            HKSpriteDefine.HKPlayerState state;
            if (System.Enum.TryParse(item.Key, out state) && null != item.Value)
            {
                TurnedFxDict[state] = new HKTurnedFxPaths(item.Value);
            }
        }
    }

    public static void ChangeCloth(GameObject _model, table_item_model[] _equips, HKSpriteData _data)
    {
        if (null == _data)
        {
            return;
        }
        ChangeCloth(_model, _equips, (HKSpriteDefine.HKPlayerState)_data.occupation, _data.DeityWeapon);
    }

    /// <summary>
    /// Each equipment's avatar parts go to its equipment position; a deity weapon (an item model
    /// id, -1 or 0 for none) is dressed last and so replaces what its position held. The
    /// occupation's defaults fill the rest (AppSkinMeshCombo.Combo).
    /// </summary>
    public static void ChangeCloth(GameObject _model, table_item_model[] _equips, HKSpriteDefine.HKPlayerState _occ, int _deityWeaponId = -1)
    {
        if (null == _model)
        {
            return;
        }

        AppSkinMeshCombo combo = App.Make<MainScene>().GetComponent<AppSkinMeshCombo>();
        Dictionary<int, List<SkinnedMeshRenderer>> parts = new Dictionary<int, List<SkinnedMeshRenderer>>();
        if (null != _equips)
        {
            for (int index = 0; index < _equips.Length; index++)
            {
                AddParts(combo, parts, _equips[index]);
            }
        }

        if (_deityWeaponId > 0)
        {
            table_item_model weapon = App.Make<MainScene>().GetComponent<AppDBSqlComponent>()
                .Query<table_item_model>(string.Format("select * from item_model where id = {0}", _deityWeaponId));
            AddParts(combo, parts, weapon);
        }

        combo.Combo(_model, parts, (int)_occ);
    }

    static void AddParts(AppSkinMeshCombo _combo, Dictionary<int, List<SkinnedMeshRenderer>> _parts, table_item_model _item)
    {
        if (null == _item || string.IsNullOrEmpty(_item.avatar))
        {
            return;
        }

        List<SkinnedMeshRenderer> renderers = new List<SkinnedMeshRenderer>();
        string[] avatars = _item.avatar.Split('&');
        for (int index = 0; index < avatars.Length; index++)
        {
            SkinnedMeshRenderer renderer = _combo.GetSkinMeshRenderer(avatars[index]);
            if (null != renderer)
            {
                renderers.Add(renderer);
            }
        }
        // A later item at the same position replaces the earlier one.
        if (renderers.Count > 0)
        {
            _parts[_item.equipment_position] = renderers;
        }
    }

    /// <summary>
    /// The skinned mesh of one part, "model/child": under _source when given, else from the
    /// pooled source model named by the path's first part.
    /// </summary>
    public static SkinnedMeshRenderer GetSigleItemByPath(string _path, GameObject _source)
    {
        if (string.IsNullOrEmpty(_path))
        {
            return null;
        }
        if (null == _source)
        {
            return App.Make<MainScene>().GetComponent<AppSkinMeshCombo>().GetSkinMeshRenderer(_path);
        }

        string childName = _path.Substring(_path.LastIndexOf('/') + 1);
        foreach (SkinnedMeshRenderer renderer in _source.GetComponentsInChildren<SkinnedMeshRenderer>(true))
        {
            if (renderer.gameObject.name == childName)
            {
                return renderer;
            }
        }
        return null;
    }
}

/// <summary>
/// One transformation's effect paths, one a level.
/// </summary>
public class HKTurnedFxPaths
{
    private readonly string[] paths;

    public HKTurnedFxPaths(string[] _paths)
    {
        paths = _paths;
    }

    /// <summary>
    /// The path of level _index; null past the last level.
    /// </summary>
    public string GetValue(int _index)
    {
        return _index >= 0 && _index < paths.Length ? paths[_index] : null;
    }
}
