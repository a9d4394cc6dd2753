/*
 * Creates effect objects from effect data, places them on a bind node of a target, and destroys
 * them on request. Prefabs are loaded from Resources once per path and kept in effectPrefabs. Both
 * Preload overloads fill this cache ahead of time so that HKExecuteEffect can instantiate without
 * loading. HKExecuteEffect resolves the target and finds the bind node through GetBindPoint and
 * the recursive FindChild. It then positions the new instance either as a child of that node or in
 * world space. Separate helpers build a UI quality-effect holder and find material shaders again
 * by name.
 */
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

    /// <summary>
    /// A cached null (a missing resource) or a destroyed prefab counts as absent, so the load is
    /// tried again on every call for that path.
    /// </summary>
    private GameObject LoadEffectPrefab(string _path)
    {
        GameObject prefab;
        if (!effectPrefabs.TryGetValue(_path, out prefab) || prefab == null)
        {
            prefab = Resources.Load<GameObject>(_path);
            // The result is stored even when it is null, so the key exists either way.
            effectPrefabs[_path] = prefab;
        }
        return prefab;
    }

    private GameObject CreateEffect(string _path)
    {
        GameObject prefab = LoadEffectPrefab(_path);
        // A missing prefab still produces an empty GameObject, so callers always get a non-null
        // object.
        GameObject effect = prefab != null ? Object.Instantiate(prefab) : new GameObject(_path);
        // Names the instance after the last path segment, so "Effects/Hit/spark" becomes "spark".
        // With no slash, LastIndexOf returns -1 and the whole path is kept.
        effect.name = _path.Substring(_path.LastIndexOf('/') + 1);
        return effect;
    }

    /// <summary>
    /// 预加载特效资源
    /// </summary>
    public void PreloadEffect(List<HKEffectDataBase> _effects)
    {
        // The list itself must not be null, since the loop starts without a check; null entries
        // and empty paths are skipped.
        foreach (HKEffectDataBase effect in _effects)
        {
            if (effect != null && !string.IsNullOrEmpty(effect.path))
            {
                LoadEffectPrefab(effect.path);
            }
        }
    }

    /// <summary>
    /// 按路径预加载特效资源（值是预备的个数，加载一次资源即可供多次创建）
    /// </summary>
    public void PreloadEffect(Dictionary<string, int> _effects)
    {
        if (null == _effects)
        {
            return;
        }
        foreach (var kv in _effects)
        {
            // Only the key is used and the count is never read, because one loaded prefab serves
            // any number of instances.
            if (!string.IsNullOrEmpty(kv.Key))
            {
                LoadEffectPrefab(kv.Key);
            }
        }
    }

    /// <summary>
    /// 在界面物体 _parent 下放一个品质特效：一个透明的占位精灵（深度 _depth，决定特效的前后）带着粒子组件，
    /// _isShow 为 true 时显示 _effectPath 的特效；返回该粒子组件
    /// </summary>
    public HKUIParticleComponent ShowUIItemQualityEffect(Transform _parent, string _effectPath, bool _isShow, int _depth)
    {
        // A new holder is created on every call, so repeated calls add separate holders under
        // _parent.
        GameObject holder = new GameObject("sprite-holder");
        holder.AddComponent<UISprite>();
        HKUIParticleComponent comp = holder.AddComponent<HKUIParticleComponent>();
        comp.SetParent(_parent);
        comp.SetHolderSprite(_depth);
        comp.ShowEffect(_effectPath, _isShow);
        return comp;
    }

    /// <summary>
    /// 重新按名字找一遍特效各材质的着色器（从资源包加载的材质要换成本地的同名着色器才能正确显示）
    /// </summary>
    public void ChangeShader(GameObject _effect)
    {
        if (null == _effect)
        {
            return;
        }
        // Includes inactive children, so renderers that are hidden at the moment are updated too.
        Renderer[] renderers = _effect.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            // Because these are sharedMaterials, the shader change applies to the material assets
            // themselves and so to every renderer that shares them.
            Material[] materials = renderers[i].sharedMaterials;
            for (int k = 0; k < materials.Length; k++)
            {
                if (null == materials[k] || null == materials[k].shader)
                {
                    continue;
                }
                // When no shader with the same name is found, the material keeps its current
                // shader.
                Shader shader = Shader.Find(materials[k].shader.name);
                if (null != shader)
                {
                    materials[k].shader = shader;
                }
            }
        }
    }

    /// <summary>
    /// 在目标上播放特效，返回特效对象；没有路径或目标时返回null
    /// </summary>
    public GameObject HKExecuteEffect(HKEffectDataBase _effectData, GameObject _target)
    {
        // A bindGameObject in the data overrides the _target argument.
        if (_effectData != null && _effectData.bindGameObject != null)
        {
            _target = _effectData.bindGameObject;
        }
        // This check runs after the override, so a null _target is accepted when the data carries
        // its own bind object.
        if (_effectData == null || string.IsNullOrEmpty(_effectData.path) || _target == null)
        {
            return null;
        }
        Transform bindPoint = GetBindPoint(_effectData, _target.transform);
        GameObject effect = CreateEffect(_effectData.path);
        Transform effectTransform = effect.transform;
        // Relative mode parents the effect to the bind node, so it follows the node. bindOffset is
        // then a local position, and the effect's world rotation starts equal to the node's.
        if (_effectData.IsRelativelyCoordinate)
        {
            effectTransform.SetParent(bindPoint, false);
            effectTransform.localPosition = _effectData.bindOffset;
            effectTransform.localRotation = Quaternion.identity;
        }
        else
        {
            // Otherwise the effect stays unparented, at a world position computed once from the
            // offset in the node's local space. For example, offset (0,1,0) on an unrotated,
            // unscaled node at (5,0,0) gives (5,1,0).
            effectTransform.position = bindPoint.TransformPoint(_effectData.bindOffset);
            // relativelybindLocalAngle copies the node's rotation at this moment; otherwise the
            // effect is aligned with the world axes.
            effectTransform.rotation = _effectData.relativelybindLocalAngle ? bindPoint.rotation : Quaternion.identity;
        }
        // Applied last, so it overrides the rotation set by either mode, including the parented
        // case.
        if (_effectData.worldRotationZero)
        {
            effectTransform.rotation = Quaternion.identity;
        }
        if (_effectData.isUIEffect)
        {
            // Copies the resolved target's layer onto the effect's root object only; the effect's
            // children keep their own layers.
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
        // BindName uses the configured name. Any other type except None uses its enum name as the
        // node name, so those enum members must match node names exactly.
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
            // With no node name, the effect attaches to the target itself.
            return _target;
        }
        Transform node = FindChild(_target, nodeName);
        // A name with no matching node also falls back to the target.
        return node != null ? node : _target;
    }

    /// <summary>
    /// 按名字在子孙节点里找
    /// </summary>
    public static Transform FindChild(Transform _parent, string _name)
    {
        // Searches depth first: each child is tested and then its whole subtree before the next
        // sibling. When names repeat, the first match in that order wins.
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
            // Destroys the effect instead of pooling it; Destroy takes effect at the end of the
            // frame.
            Object.Destroy(_effect);
        }
    }
}
