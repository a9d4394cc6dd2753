/*
 * Singleton registry of scene flags keyed by id that drives their spawning, UI, pickup flow and
 * removal. AddTakeFlagEnterMap spawns and registers a flag. A click goes through
 * RequestCollection, which records currTakeFlagId and sends the request. Server replies arrive
 * through HKRequestTakeFlagManager at CollectionPickUp or CollectionHeroCancelById, which drive
 * the hero and the flag's UI. currTakeFlagId is the shared pending-pickup state: it is set on
 * request and cleared on refusal, cancel or ClearData. RemoveCollection and ClearCollectionsAll
 * unregister flags and then either destroy them or return them to the pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class HKTakeFlagDataManager : HKSingletonMonoBehaviour<HKTakeFlagDataManager>
{
    /// <summary>
    /// Maps flag id to its component; Dictionary.Add in AddTakeFlagEnterMap throws on a duplicate
    /// id, so ids stay unique.
    /// </summary>
    private readonly Dictionary<string, HKTakeFlag> takeFlags;
    /// <summary>
    /// Id of the flag whose pickup is requested or running, or empty when none is.
    /// </summary>
    public string currTakeFlagId;
    public GameObject SpriteUIRoot;

    public HKTakeFlagDataManager(
        )
    {
        takeFlags = new Dictionary<string, HKTakeFlag>();
    }

    /// <summary>
    /// 清理数据
    /// </summary>
    public void ClearData()
    {
        // Only forgets the flags; unlike ClearCollectionsAll, it does not destroy their game
        // objects or UIs.
        takeFlags.Clear();
        currTakeFlagId = string.Empty;
    }

    /// <summary>
    /// 获得战旗数据
    /// </summary>
    /// <returns></returns>
    public HKTakeFlag GetTakeFlag(string id)
    {
        if (takeFlags.ContainsKey(id))
        {
            return takeFlags[id];
        }

        return null;
    }

    /// <summary>
    /// 进入地图时候触发的战旗数据
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_x"></param>
    /// <param name="_z"></param>
    /// <param name="_powerType"></param>
    public HKTakeFlag AddTakeFlagEnterMap(string _id, int _x, int _z, HKTakeFlagDefine.flagPowerType _powerType)
    {
        // The grid coordinates _x and _z become a world position through CommonTools.
        Vector3 position = CommonTools.GetAStartVector(_x, _z);
        string avatarPath = HKTakeFlagDefine.avatarId;
        if (!avatarPath.Contains("/"))
        {
            HKDebug.LogOrange("战旗添加时候检测到模型路径问题", "HKDEBUG");
            return null;
        }

        // With avatarId "HKSprite/HKSceneItem/TakeFlagModelObj", the last slash splits it into the
        // name "TakeFlagModelObj" and the folder "HKSprite/HKSceneItem".
        int slashIndex = avatarPath.LastIndexOf('/');
        string avatarName = avatarPath.Substring(slashIndex + 1);
        string avatarFolder = avatarPath.Substring(0, slashIndex);
        GameObject flagObj = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddGameObjectEnterMap(avatarName, avatarFolder, position, false);
        if (!(null != flagObj))
        {
            ;
        }
        else
        {
            HKTakeFlag flag = flagObj.GetComponent<HKTakeFlag>();
            if (null == flag)
            {
                flag = flagObj.AddComponent<HKTakeFlag>();
            }

            // A BoxCollider is added if missing and then enabled, so every flag has a hit area
            // even if its prefab lacks one.
            BoxCollider boxCollider = flagObj.GetComponent<BoxCollider>();
            if (null == boxCollider)
            {
                boxCollider = flagObj.AddComponent<BoxCollider>();
            }

            boxCollider.enabled = true;
            Transform[] children = flagObj.transform.GetComponentsInChildren<Transform>();
            for (int i = 0; i < children.Length; i++)
            {
                // GetComponentsInChildren includes the root, so the whole hierarchy is moved to
                // the HKCollection layer.
                children[i].gameObject.layer = LayerMask.NameToLayer("HKCollection");
            }

            // SetData runs before registration, so a duplicate _id makes Add throw after the flag
            // and its UI are already set up.
            flag.SetData(_id, _powerType);
            takeFlags.Add(_id, flag);
            return flag;
        }

        return null;
    }

    /// <summary>
    /// 添加战旗UI
    /// </summary>
    /// <param name="_flag"></param>
    public HKTakeFlagUI AddFlagUI(HKTakeFlag _flag)
    {
        // An existing UI is returned as is, so repeated calls for one flag never build a second
        // UI.
        if (!(_flag.ui != null))
        {
            ;
        }
        else
        {
            return _flag.ui;
        }

        GameObject uiPrefab = HKResLoad.GetInstance().Load("TakeFlagUI", false, AssetBundleType.Prefab, "HKUI/Sprite", false) as GameObject;
        if (!(null == uiPrefab))
        {
            ;
        }
        else
        {
            HKDebug.Error("没有获取到战旗UI的预制体:", "HKDEBUG");
            return null;
        }

        // The UI root is looked up by name once and cached; if it cannot be found, null is
        // returned and the flag gets no UI.
        if (!(null == SpriteUIRoot))
        {
            ;
        }
        else
        {
            SpriteUIRoot = GameObject.Find("SpriteUIList");
        }

        GameObject uiObj;
        if (!(null == SpriteUIRoot))
        {
            ;
        }
        else
        {
            return null;
        }

        // The UI comes from the pool under the root and is named after the flag, e.g.
        // "TakeFlag_7_UI" for id "7".
        uiObj = HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().Take(uiPrefab, SpriteUIRoot.transform, 3, 10);
        uiObj.name = string.Format("TakeFlag_{0}_UI", _flag.GetId());
        HKTakeFlagUI flagUI = uiObj.GetComponent<HKTakeFlagUI>();
        flagUI.Init(_flag);
        return flagUI;
    }

    /// <summary>
    /// 太阳神触发拾取 - 开始拾取流程
    /// </summary>
    /// <param name="_id"></param>
    public void CollectionPickUp(string _id)
    {
        // Hero.PickUp runs only when the hero's humanPlayerL is null.
        if (!(null == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.humanPlayerL))
        {
            ;
        }
        else
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.PickUp();
        }

        // An unknown id still leaves the hero step above in effect; only the UI step is skipped.
        HKTakeFlag flag = GetTakeFlag(_id);
        if (null == flag)
        {
            return;
        }

        flag.ui.StartCollection();
    }

    /// <summary>
    /// 太阳神触发停止拾取 - 停止拾取流程
    /// </summary>
    public void CollectionHeroCancel()
    {
        // Does nothing when no pickup is pending.
        if (string.IsNullOrEmpty(HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().currTakeFlagId))
        {
            ;
        }
        else
        {
            CollectionHeroCancelById(HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().currTakeFlagId);
        }
    }

    /// <summary>
    /// 太阳神触发停止拾取, 返回寻路
    /// </summary>
    public void CollectionHeroCancelById(string _id)
    {
        if (!(null == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.humanPlayerL))
        {
            ;
        }
        else
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.PickUpEnd();
        }

        HKTakeFlag flag = HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().GetTakeFlag(_id);
        if (null == flag)
        {
            return;
        }

        // The pending id is cleared only for a registered flag, which lets RequestCollection start
        // a new pickup.
        HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().currTakeFlagId = string.Empty;
        flag.ui.CollectionStop();
    }

    /// <summary>
    /// 切换战旗的权限组
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_powerType"></param>
    public void ChangePower(string _id, HKTakeFlagDefine.flagPowerType _powerType)
    {
        // Unknown ids are ignored.
        if (!takeFlags.ContainsKey(_id))
        {
            ;
        }
        else
        {
            takeFlags[_id].ChangePower(_powerType);
        }
    }

    /// <summary>
    /// 移除战旗
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_isDestroy">销毁还是对象池回收</param>
    public void RemoveCollection(string _id, bool _isDestroy = true)
    {
        if (!takeFlags.ContainsKey(_id))
        {
            ;
        }
        else
        {
            RemoveCollection(takeFlags[_id], _isDestroy);
        }
    }

    /// <summary>
    /// 移除战旗
    /// </summary>
    /// <param name="_flag"></param>
    /// <param name="_isDestroy">销毁还是对象池回收</param>
    public void RemoveCollection(HKTakeFlag _flag, bool _isDestroy = true)
    {
        if (!(null == _flag))
        {
            ;
        }
        else
        {
            HKDebug.Log("怎么会为空呢?", "g", "HKDEBUG");
            return;
        }

        string flagId = _flag.GetId();
        // The flag is unregistered if present, but it is torn down even when it was never in the
        // registry.
        if (!takeFlags.ContainsKey(flagId))
        {
            ;
        }
        else
        {
            takeFlags.Remove(flagId);
        }

        // The UI is released first; then the object is either pooled through HKTransform's game
        // object or destroyed.
        _flag.SafeDestory();
        if (!_isDestroy)
        {
            HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().Recover(_flag.HKTransform.gameObject, null);
        }
        else
        {
            UnityEngine.Object.DestroyObject(_flag.gameObject);
        }
    }

    /// <summary>
    /// 请求拾取战旗
    /// </summary>
    /// <param name="_id"></param>
    public void RequestCollection(string _id)
    {
        // A repeat request for the pending flag is dropped, so a double click sends one request
        // until a refusal or cancel clears currTakeFlagId.
        if (!(_id == currTakeFlagId))
        {
            ;
        }
        else
        {
            return;
        }

        // Unknown ids are rejected before currTakeFlagId changes.
        if (!takeFlags.ContainsKey(_id))
        {
            return;
        }

        currTakeFlagId = _id;
        HKRequestTakeFlagManager.RequestCollection(_id);
    }

    /// <summary>
    /// 切换使用手柄方式
    /// </summary>
    public void ChangeCollectionStateByJoystick()
    {
        // Turns off camera-raycast seeking, and only in the ruins-guide scene also cancels any
        // pending pickup.
        HKCameraRaycast.isSeek = false;
        if (!CommonTools.IsInSceneRuinsGuide())
        {
            ;
        }
        else
        {
            CollectionHeroCancel();
        }
    }

    /// <summary>
    /// 清理采集物数据
    /// </summary>
    public void ClearCollectionsAll()
    {
        if (takeFlags.Count == 0)
        {
            ;
        }
        else
        {
            // Flags are copied into a list first because RemoveCollection removes entries from
            // takeFlags, which would break the live enumerator.
            List<HKTakeFlag> flags = new List<HKTakeFlag>();
            using (Dictionary<string, HKTakeFlag>.Enumerator enumerator = takeFlags.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, HKTakeFlag> item = enumerator.Current;
                    flags.Add(item.Value);
                }
            }

            for (int i = 0; i < flags.Count; i++)
            {
                // Uses the default _isDestroy of true, so every flag is destroyed rather than
                // pooled.
                RemoveCollection(flags[i]);
            }
        }
    }
}
