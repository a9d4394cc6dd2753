/*
 * Collects the HKUINativeComponent objects under a UI window's transform and drives their
 * lifetime. Load caches the parent, fills the list from the children only when the list is empty,
 * calls Init on each entry, and picks the first entry as the default when none is set. Unload
 * calls OnClose on each entry, and Reload runs Unload and then Load on the cached parent.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;
using System;

// 原生组件集合类 用于UI窗口中原生加载的组件
[Serializable]
public class NativeComponentCollection
{
    //原生组件隔离列表
    public List<HKUINativeComponent> NativeComponentList = new List<HKUINativeComponent>();

    //默认的组件
    public HKUINativeComponent DefaultNativeComponent;

    //缓存父节点
    private Transform cacheTransform;


    /// <summary>
    /// 加载原生组件
    /// </summary>
    /// <param name="_parentTransform">组件节点</param>
    public void Load(Transform _parentTransform)
    {
        // A null parent leaves both the cached parent and the list unchanged.
        if (null == _parentTransform)
        {
            return;
        }
        cacheTransform = _parentTransform;
        //组件防止表
        if (NativeComponentList.Count <= 0)
        {
            // Passing true also collects components on inactive children.
            HKUINativeComponent[] _list = _parentTransform.GetComponentsInChildren<HKUINativeComponent>(true);
            foreach (HKUINativeComponent _nativeComponent in _list)
            {
                if (null != _nativeComponent && !NativeComponentList.Contains(_nativeComponent))
                {
                    NativeComponentList.Add(_nativeComponent);
                }
            }
        }

        //执行所有组件初始化
        if (NativeComponentList.Count > 0)
        {
            for (int i = 0; i < NativeComponentList.Count; i++)
            {
                HKUINativeComponent _cellnativeComponent = NativeComponentList[i];
                if (null != _cellnativeComponent)
                {
                    _cellnativeComponent.Init();
                }
            }
        }
        // A default assigned beforehand is kept; otherwise entry 0 becomes the default.
        if (null == DefaultNativeComponent && NativeComponentList.Count > 0)
        {
            DefaultNativeComponent = NativeComponentList[0];
        }
    }


    /// <summary>
    /// 原生组件卸载
    /// </summary>
    public void Unload()
    {
        for (int i = 0; i < NativeComponentList.Count; i++)
        {
            HKUINativeComponent _nativeComponent = NativeComponentList[i];
            if (null != _nativeComponent)
            {
                _nativeComponent.OnClose();
            }
        }
    }


    /// <summary>
    /// 重新加载原生组件
    /// </summary>
    public void Reload()
    {
        Unload();
        // When Load has never received a non-null parent, Reload does nothing beyond Unload.
        if (null != cacheTransform)
        {
            Load(cacheTransform);
        }
    }
}
