/*
 * A pickable flag in the scene, built on HKSceneSeekGoods, that shows a model and an optional
 * effect chosen by its power type. HKTakeFlagDataManager adds it to a spawned object and calls
 * SetData, which registers a UI through the manager and loads the model with no effect.
 * ChangePower later swaps the model and turns the effect on. A click sends a pickup request
 * through the manager, and SafeDestory releases only the UI, leaving the game object to the
 * caller.
 */
using System;
using UnityEngine;
using XLua;

public class HKTakeFlag : HKSceneSeekGoods
{
    public HKTakeFlagUI ui;
    private GameObject takeFlagModelObj;
    private GameObject effectObj;
    private HKTakeFlagDefine.flagPowerType currPowerType;

    public HKTakeFlag(
        )
    {
    }

    public void SetData(string _id, HKTakeFlagDefine.flagPowerType _powerType)
    {
        Init(_id);
        currPowerType = _powerType;
        // Falls back to this component's own transform when HKTransform is unset, because the
        // model is parented under it.
        if (!(null == HKTransform))
        {
            ;
        }
        else
        {
            HKTransform = transform;
        }
        ui = HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().AddFlagUI(this);
        AddGameObject();
        SetEffect(false);
    }

    private void AddGameObject()
    {
        // The previous model is destroyed first, so a power change leaves a single model under the
        // flag.
        if (!(null != takeFlagModelObj))
        {
            ;
        }
        else
        {
            UnityEngine.Object.DestroyObject(takeFlagModelObj);
        }

        // An unmapped power type yields an empty id here, which is then passed to Load.
        string avatarId = HKTakeFlagDefine.GetFlagPowerModelAvatarId(currPowerType);
        GameObject prefab = HKResLoad.GetInstance().Load(avatarId, false, AssetBundleType.Prefab, HKTakeFlagDefine.flagModelPath, false) as GameObject;
        if (prefab == null)
        {
            HKDebug.Error("找不到物品：" + avatarId, "HKDEBUG");
            return;
        }

        GameObject modelObj = UnityEngine.Object.Instantiate<GameObject>(prefab);
        if (null != modelObj)
        {
            HKResLoad.GetInstance().RefreshMaterials(modelObj);
            HKResLoad.GetInstance().RemoveShadowReceives(modelObj);
            // Local zero position and unit scale place the model exactly on the flag at its own
            // size.
            modelObj.transform.parent = HKTransform;
            modelObj.transform.localPosition = Vector3.zero;
            modelObj.transform.localScale = Vector3.one;
        }
        takeFlagModelObj = modelObj;
    }

    private void SetEffect(bool _showEffect)
    {
        if (!(null != effectObj))
        {
            ;
        }
        else
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(effectObj);
            effectObj = null;
        }

        // Power type none has no effect path, so even with _showEffect true nothing is spawned
        // once the old effect is despawned.
        if (_showEffect)
        {
            string effectPath = HKTakeFlagDefine.GetFlagPowerEffect(currPowerType);
            if (!string.IsNullOrEmpty(effectPath))
            {
                HKEffectDataBase effectData = new HKEffectDataBase();
                effectData.path = effectPath;
                effectData.effectBindPosType = EffectBindPosType.None;
                effectData.bindOffset = Vector3.zero;
                effectObj = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectData, gameObject);
            }
        }
    }

    /// <summary>
    /// 切换战旗权限类型
    /// </summary>
    /// <param name="_powerType"></param>
    public void ChangePower(HKTakeFlagDefine.flagPowerType _powerType)
    {
        // Unlike SetData, which starts with the effect off, a power change always shows the
        // effect.
        currPowerType = _powerType;
        AddGameObject();
        SetEffect(true);
    }

    /// <summary>
    /// 获取战旗类型
    /// </summary>
    /// <returns></returns>
    public HKTakeFlagDefine.flagPowerType GetPowerType()
    {
        return currPowerType;
    }

    /// <summary>
    /// 安全销毁函数
    /// </summary>
    public void SafeDestory()
    {
        if (!(null != ui))
        {
            ;
        }
        else
        {
            ui.SafeDestory();
            ui = null;
        }
    }

    /// <summary>
    /// 点选: a click on the flag's collider asks for its pickup.
    /// </summary>
    private void OnClick()
    {
        // The manager drops this request when the flag is already the pending one or is not
        // registered.
        HKSingletonMonoBehaviour<HKTakeFlagDataManager>.GetInstance().RequestCollection(GetId());
    }
}
