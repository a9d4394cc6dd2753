using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The collectable goods (chests, resources) standing in the current map, by id: placing them,
/// their floating labels, the hero's pick-up flow and their removal. Goods the server announces
/// are finished by its reply (C106404); goods the client places itself (the Ruins guide) finish
/// locally once their pick-up time has passed.
/// </summary>
public class HKCollectionGoodDataManager : HKSingletonMonoBehaviour<HKCollectionGoodDataManager>
{
    private readonly Dictionary<string, HKCollectionGoodL> goods = new Dictionary<string, HKCollectionGoodL>();
    private readonly HashSet<string> finishedIds = new HashSet<string>();

    /// <summary>Id of the good the hero asked to pick up; empty when none is pending.</summary>
    public string currCollectionGoodLId = string.Empty;
    public GameObject SpriteUIRoot;

    /// <summary>Forgets every good (on leaving a map); the scene objects go with the scene.</summary>
    public void ClearData()
    {
        goods.Clear();
        finishedIds.Clear();
        currCollectionGoodLId = string.Empty;
    }

    public HKCollectionGoodL GetCollection(string _id)
    {
        HKCollectionGoodL good;
        return !string.IsNullOrEmpty(_id) && goods.TryGetValue(_id, out good) ? good : null;
    }

    /// <summary>
    /// Places a good of table row _tableId at _position; _isClientBuild marks one the client made
    /// itself. Returns null when the row or its model is missing.
    /// </summary>
    public HKCollectionGoodL AddCollectionGoodEnterMap(string _id, Vector3 _position, int _tableId, bool _isClientBuild)
    {
        table_collection_item data = DataBaseManager<HKCollectionItemManager, table_collection_item>.GetInstance().GetDataById(_tableId);
        if (data == null || string.IsNullOrEmpty(data.scene_3dmodel))
        {
            HKDebug.LogOrange("采集物没有配置: " + _tableId, "HKDEBUG");
            return null;
        }
        string path = data.scene_3dmodel;
        int slash = path.LastIndexOf('/');
        string name = slash >= 0 ? path.Substring(slash + 1) : path;
        string folder = slash >= 0 ? path.Substring(0, slash) : string.Empty;
        GameObject obj = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddGameObjectEnterMap(name, folder, _position, false);
        if (obj == null) return null;

        HKCollectionGoodL good = obj.GetComponent<HKCollectionGoodL>();
        if (good == null) good = obj.AddComponent<HKCollectionGoodL>();
        BoxCollider box = obj.GetComponent<BoxCollider>();
        if (box == null) box = obj.AddComponent<BoxCollider>();
        box.enabled = true;

        good.SetData(_id, data);
        // SetData resets the flag, so the client-built mark is set after it.
        good.isClientBuild = _isClientBuild;
        goods[_id] = good;
        finishedIds.Remove(_id);
        return good;
    }

    /// <summary>The floating label of a good, taken from the pool under the sprite UI root.</summary>
    public HKCollectionGoodUI AddCollectionUI(HKCollectionGoodL _good)
    {
        if (_good == null) return null;
        if (_good.ui != null) return _good.ui;
        GameObject prefab = HKResLoad.GetInstance().Load("CollectionGoodUI", false, AssetBundleType.Prefab, "HKUI/Sprite", false) as GameObject;
        if (prefab == null)
        {
            HKDebug.Error("没有获取到采集物UI的预制体", "HKDEBUG");
            return null;
        }
        if (SpriteUIRoot == null) SpriteUIRoot = GameObject.Find("SpriteUIList");
        if (SpriteUIRoot == null) return null;
        GameObject uiObj = HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().Take(prefab, SpriteUIRoot.transform, 3, 10);
        uiObj.name = string.Format("CollectionGood_{0}_UI", _good.GetId());
        HKCollectionGoodUI ui = uiObj.GetComponent<HKCollectionGoodUI>();
        if (ui == null) ui = uiObj.AddComponent<HKCollectionGoodUI>();
        ui.Init(_good);
        return ui;
    }

    /// <summary>
    /// The pick-up of a good started (server agreed, or a client-built good): the hero plays the
    /// pick-up, and a client-built good finishes after its need_time.
    /// </summary>
    public void CollectionPickUp(string _id)
    {
        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero != null && hero.humanPlayerL == null) hero.PickUp();

        HKCollectionGoodL good = GetCollection(_id);
        if (good == null || !good.isClientBuild) return;
        float needTime = good.GetCurrData() != null ? good.GetCurrData().need_time : 0;
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(needTime, () =>
        {
            // Only if the good is still there and was not finished meanwhile.
            if (GetCollection(_id) != null && !finishedIds.Contains(_id))
            {
                if (currCollectionGoodLId == _id) currCollectionGoodLId = string.Empty;
                HKSingletonMonoBehaviour<HKRuinsDataManager>.GetInstance().CollectionFinish(good);
            }
        });
    }

    /// <summary>
    /// Asks to pick up a good (a click on it), one ask at a time as a flag's: a client-built good
    /// starts at once, any other is asked of the server (106401, answered by C106401).
    /// </summary>
    public void RequestCollection(string _id)
    {
        HKCollectionGoodL good = GetCollection(_id);
        if (good == null || _id == currCollectionGoodLId) return;
        currCollectionGoodLId = _id;
        if (good.isClientBuild) CollectionPickUp(_id);
        else HKRequestCollectionGoodManager.RequestCollection(_id);
    }

    /// <summary>The hero's pick-up of this good stopped.</summary>
    public void CollectionHeroCancelById(string _id)
    {
        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero != null && hero.humanPlayerL == null) hero.PickUpEnd();
        if (currCollectionGoodLId == _id) currCollectionGoodLId = string.Empty;
    }

    /// <summary>A good has been collected: it plays its death and is removed after clear_time.</summary>
    public void CollectionFinish(string _id)
    {
        HKCollectionGoodL good = GetCollection(_id);
        if (good == null || finishedIds.Contains(_id)) return;
        finishedIds.Add(_id);
        if (currCollectionGoodLId == _id) currCollectionGoodLId = string.Empty;
        good.Dead();
    }

    /// <summary>True while a client-built good other than _except is still waiting to be collected.</summary>
    public bool IsHaveCollectionClient(HKCollectionGoodL _except)
    {
        foreach (var pair in goods)
        {
            if (pair.Value != null && pair.Value != _except && pair.Value.isClientBuild && !finishedIds.Contains(pair.Key))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Removes a good: drops it, frees its label, and pools or destroys its object.</summary>
    public void RemoveCollection(HKCollectionGoodL _good, bool _isDestroy = true)
    {
        if (_good == null) return;
        string id = _good.GetId();
        if (id != null)
        {
            goods.Remove(id);
            finishedIds.Remove(id);
        }
        _good.SafeDestory();
        if (!_isDestroy)
        {
            HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().Recover(_good.HKTransform.gameObject, null);
        }
        else
        {
            Object.Destroy(_good.gameObject);
        }
    }
}
