using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the game's assets by name from a folder under Resources, as the kind given
/// (AssetBundleType) asks.
/// </summary>
public class HKResLoad : HKSingletonMonoBehaviour<HKResLoad>
{
    private readonly Dictionary<string, UnityEngine.Object> cachedAssets = new Dictionary<string, UnityEngine.Object>();

    /// <summary>
    /// Loads _name (a whole path) as whatever asset is there: a prefab, a text or any other.
    /// </summary>
    public UnityEngine.Object Load(string _name, bool _isInstantiate = false)
    {
        return Load(_name, _isInstantiate, null, null, false);
    }

    /// <summary>
    /// Loads _name from the folder _path ("HKOther" or "HKUI/Prefab/Guild/"; none for a name that
    /// is a whole path). With _isInstantiate a loaded GameObject comes back as a new copy in the
    /// scene, else the asset itself. With _isCache the asset is kept, so later loads of it don't
    /// go to Resources again. Null when nothing of that kind is there.
    /// </summary>
    public UnityEngine.Object Load(string _name, bool _isInstantiate, AssetBundleType _type, string _path = "", bool _isCache = false)
    {
        return Load(_name, _isInstantiate, TypeOf(_type), _path, _isCache);
    }

    private UnityEngine.Object Load(string _name, bool _isInstantiate, Type _assetType, string _path, bool _isCache)
    {
        if (string.IsNullOrEmpty(_name))
        {
            return null;
        }
        string assetPath = string.IsNullOrEmpty(_path) ? _name : _path.TrimEnd('/') + "/" + _name;
        string cacheKey = (null == _assetType ? "" : _assetType.Name) + "|" + assetPath;

        UnityEngine.Object asset;
        if (!cachedAssets.TryGetValue(cacheKey, out asset) || asset == null)
        {
            asset = null == _assetType ? Resources.Load(assetPath) : Resources.Load(assetPath, _assetType);
            if (asset == null)
            {
                HKDebug.Error("HKResLoad: nothing at " + assetPath, GameConst.LOG_TAG_HKDEBUG);
                return null;
            }
            if (_isCache)
            {
                cachedAssets[cacheKey] = asset;
            }
        }

        if (_isInstantiate && asset is GameObject)
        {
            return Instantiate(asset);
        }
        return asset;
    }

    /// <summary>
    /// The config table asset _name (under DataBaseTables/); a config is a ScriptableObject
    /// asset named after its class. Null when no such class or asset is there.
    /// </summary>
    public UnityEngine.Object LoadConfig(string _name)
    {
        Type configType = string.IsNullOrEmpty(_name) ? null : typeof(HKResLoad).Assembly.GetType(_name);
        if (null == configType || !typeof(ScriptableObject).IsAssignableFrom(configType))
        {
            return null;
        }
        return Load(_name, false, configType, "DataBaseTables", true);
    }

    /// <summary>
    /// Gives every material of _root's renderers its shader again, found by name in this build
    /// (a bundle's materials come with shaders of the build that packed them).
    /// </summary>
    public void RefreshMaterials(GameObject _root)
    {
        if (null == _root)
        {
            return;
        }
        foreach (Renderer renderer in _root.GetComponentsInChildren<Renderer>(true))
        {
            foreach (Material material in renderer.sharedMaterials)
            {
                if (null != material && null != material.shader)
                {
                    Shader shader = Shader.Find(material.shader.name);
                    if (null != shader)
                    {
                        material.shader = shader;
                    }
                }
            }
        }
    }

    /// <summary>
    /// No renderer under _root receives shadows any more.
    /// </summary>
    public void RemoveShadowReceives(GameObject _root)
    {
        if (null == _root)
        {
            return;
        }
        foreach (Renderer renderer in _root.GetComponentsInChildren<Renderer>(true))
        {
            renderer.receiveShadows = false;
        }
    }

    private static Type TypeOf(AssetBundleType _type)
    {
        switch (_type)
        {
            case AssetBundleType.Texture:
                return typeof(Texture);
            case AssetBundleType.Controller:
                return typeof(RuntimeAnimatorController);
            case AssetBundleType.json:
                return typeof(TextAsset);
            default:
                return typeof(GameObject);
        }
    }
}
