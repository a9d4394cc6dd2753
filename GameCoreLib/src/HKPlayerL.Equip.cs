using System;
using UnityEngine;

/// <summary>
/// 玩家精灵的外观：翅膀、时装、强化/宝石的装备特效。
/// The effect nodes are found on the model by name ("wing" for wings, "fx_strengthen"/"fx_stone"
/// for equipment effects); those names are guesses, since the models are not in the repository.
/// </summary>
public partial class HKPlayerL
{
    /// <summary>
    /// 穿着的翅膀，没有时为null
    /// </summary>
    public HKWingItemData WingData;

    /// <summary>
    /// 显示中的时装：武器、衣服、手
    /// </summary>
    public HKFashionEquipVo FashionWeapon;
    public HKFashionEquipVo FashionCoat;
    public HKFashionEquipVo FashionHand;

    /// <summary>
    /// 当前显示的强化等级与宝石等级（装备特效按它们显示）
    /// </summary>
    public int strengthenFXLevel;
    public int stoneFXLevel;

    private const string WingNodeName = "wing";
    private const string StrengthenFXNodeName = "fx_strengthen";
    private const string StoneFXNodeName = "fx_stone";

    /// <summary>
    /// 在模型 _root 上显示或隐藏翅膀：有翅膀数据且 _show 时显示；_isUI 为 true 时是界面里的展示模型（同样处理）
    /// </summary>
    public static void WingShowOrHide(Transform _root, HKWingItemData _wingData, bool _show = true, bool _isUI = false)
    {
        if (null == _root)
        {
            return;
        }
        bool visible = _show && null != _wingData;
        SetNodesActive(_root, WingNodeName, visible);
    }

    /// <summary>
    /// 翅膀模型上的粒子特效开关
    /// </summary>
    public static void SetWingEffectShowOrHide(Transform _wing, bool _show)
    {
        if (null == _wing)
        {
            return;
        }
        ParticleSystem[] particles = _wing.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].gameObject.SetActive(_show);
        }
    }

    /// <summary>
    /// 在模型 _root 上按宝石等级显示宝石特效（等级大于0 且 _show 时显示）
    /// </summary>
    public void EquipStoneFXShowOrHide(Transform _root, int _gemLv, bool _show)
    {
        stoneFXLevel = _gemLv;
        if (null == _root)
        {
            return;
        }
        SetNodesActive(_root, StoneFXNodeName, _show && _gemLv > 0);
    }

    /// <summary>
    /// 按强化等级和宝石等级刷新模型 _model（为空时用自己）上的装备特效
    /// </summary>
    public void RefershEquipmentFX(int _strengthenLv, int _gemLv, GameObject _model)
    {
        strengthenFXLevel = _strengthenLv;
        GameObject model = null != _model ? _model : gameObject;
        SetNodesActive(model.transform, StrengthenFXNodeName, _strengthenLv > 0);
        EquipStoneFXShowOrHide(model.transform, _gemLv, true);
    }

    /// <summary>
    /// 按自己当前数据的强化、宝石等级刷新模型 _model 上的装备特效；
    /// _model 为空时清掉自己身上的装备特效
    /// </summary>
    public void RefershEquipmentFX(GameObject _model, GameObject _root = null)
    {
        if (null == _model)
        {
            GameObject own = null != _root ? _root : gameObject;
            SetNodesActive(own.transform, StrengthenFXNodeName, false);
            SetNodesActive(own.transform, StoneFXNodeName, false);
            return;
        }
        int strengthenLv = null != data ? data.StrengthenLevel : 0;
        int gemLv = null != data ? data.GemLevel : 0;
        RefershEquipmentFX(strengthenLv, gemLv, _model);
    }

    /// <summary>
    /// 把 _root 下名字含 _nodeName（不分大小写）的物体设为显示或隐藏
    /// </summary>
    private static void SetNodesActive(Transform _root, string _nodeName, bool _active)
    {
        Transform[] all = _root.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < all.Length; i++)
        {
            if (all[i] != _root && all[i].name.IndexOf(_nodeName, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                all[i].gameObject.SetActive(_active);
            }
        }
    }
}
