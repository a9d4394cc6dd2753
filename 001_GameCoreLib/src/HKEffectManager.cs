using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 特效管理：按HKEffectDataBase创建特效并绑到目标上，回收特效
/// </summary>
public class HKEffectManager : HKSingletonMonoBehaviour<HKEffectManager>
{
    /// <summary>
    /// 已加载的特效资源，按路径缓存
    /// </summary>
    private readonly Dictionary<string, GameObject> effectPrefabs = new Dictionary<string, GameObject>();

    private GameObject LoadEffectPrefab(string _path)
    {
        GameObject prefab;
        if (!effectPrefabs.TryGetValue(_path, out prefab) || prefab == null)
        {
            prefab = Resources.Load<GameObject>(_path);
            effectPrefabs[_path] = prefab;
        }
        return prefab;
    }

    private GameObject CreateEffect(string _path)
    {
        GameObject prefab = LoadEffectPrefab(_path);
        GameObject effect = prefab != null ? (GameObject)Object.Instantiate(prefab) : new GameObject(_path);
        effect.name = _path.Substring(_path.LastIndexOf('/') + 1);
        return effect;
    }

    /// <summary>
    /// 预加载特效资源
    /// </summary>
    public void PreloadEffect(List<HKEffectDataBase> _effects)
    {
        foreach (HKEffectDataBase effect in _effects)
        {
            if (effect != null && !string.IsNullOrEmpty(effect.path))
            {
                LoadEffectPrefab(effect.path);
            }
        }
    }

    /// <summary>
    /// 在目标上播放特效，返回特效对象；没有路径或目标时返回null
    /// </summary>
    public GameObject HKExecuteEffect(HKEffectDataBase _effectData, GameObject _target)
    {
        if (_effectData != null && _effectData.bindGameObject != null)
        {
            _target = _effectData.bindGameObject;
        }
        if (_effectData == null || string.IsNullOrEmpty(_effectData.path) || _target == null)
        {
            return null;
        }
        Transform bindPoint = GetBindPoint(_effectData, _target.transform);
        GameObject effect = CreateEffect(_effectData.path);
        Transform effectTransform = effect.transform;
        if (_effectData.IsRelativelyCoordinate)
        {
            effectTransform.SetParent(bindPoint, false);
            effectTransform.localPosition = _effectData.bindOffset;
            effectTransform.localRotation = Quaternion.identity;
        }
        else
        {
            effectTransform.position = bindPoint.TransformPoint(_effectData.bindOffset);
            effectTransform.rotation = _effectData.relativelybindLocalAngle ? bindPoint.rotation : Quaternion.identity;
        }
        if (_effectData.worldRotationZero)
        {
            effectTransform.rotation = Quaternion.identity;
        }
        if (_effectData.isUIEffect)
        {
            effect.layer = _target.layer;
        }
        return effect;
    }

    /// <summary>
    /// 绑定点：BindName按节点名找，Rig_Point_*按同名节点找，找不到时用目标本身
    /// </summary>
    private Transform GetBindPoint(HKEffectDataBase _effectData, Transform _target)
    {
        string nodeName = null;
        if (_effectData.effectBindPosType == EffectBindPosType.BindName)
        {
            nodeName = _effectData.bindName;
        }
        else if (_effectData.effectBindPosType != EffectBindPosType.None)
        {
            nodeName = _effectData.effectBindPosType.ToString();
        }
        if (string.IsNullOrEmpty(nodeName))
        {
            return _target;
        }
        Transform node = FindChild(_target, nodeName);
        return node != null ? node : _target;
    }

    /// <summary>
    /// 按名字在子孙节点里找
    /// </summary>
    public static Transform FindChild(Transform _parent, string _name)
    {
        for (int i = 0; i < _parent.childCount; i++)
        {
            Transform child = _parent.GetChild(i);
            if (child.name == _name)
            {
                return child;
            }
            Transform found = FindChild(child, _name);
            if (null != found)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// 回收特效
    /// </summary>
    public void SafeDespawnEffect(GameObject _effect)
    {
        if (_effect != null)
        {
            Object.Destroy(_effect);
        }
    }
}
