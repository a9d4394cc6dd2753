/*
 * Runs the character-creation showcase scene. On entry it spawns one avatar per class into the
 * static slots, hides them all, and opens either the create window (no roles yet) or the role list
 * with the account's roles. The static helpers then switch show effects by index and hide models.
 * Effects loaded by name are tracked in loadedEffects so that ExitScene can destroy them. All
 * state is static, so it outlives the scene and is overwritten on each entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 创建角色的展示场景（HKScene_CH_Show）：三个职业的展示模型（下标 0 灵魂、1 暗影、2 巫师），
/// 每个职业的出场特效，以及按名字加载的待机/出场特效。进入场景时登记三个职业的模型（主角的职业模型），
/// 然后打开账号的角色列表，没有角色时打开创建角色窗口
/// </summary>
public class HKScene_CrateRole : HKSceneStateBaseModel
{
    /// <summary>
    /// 三个职业的展示模型，按职业下标放（场景里的对象登记进来）
    /// </summary>
    public static GameObject[] models = new GameObject[3];

    /// <summary>
    /// 三个职业的出场特效，按职业下标放
    /// </summary>
    public static GameObject[] effectShows = new GameObject[3];

    /// <summary>
    /// 特效资源名：第一个职业的待机特效、第二个职业的进场特效、第三个职业的出场特效。
    /// The resource names are not in the code, so they start empty and the scene sets them.
    /// </summary>
    public static string effectIdle1Str = string.Empty;
    public static string effectIdle2Str = string.Empty;
    public static string effect3ShowStr = string.Empty;

    /// <summary>
    /// 由 ReLoadEffect 加载出来、还没销毁的特效
    /// </summary>
    private static readonly List<GameObject> loadedEffects = new List<GameObject>();

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        // The order of this array fixes the slot index: Human 0, Assassin 1, MoWu 2.
        HKSpriteDefine.HKPlayerState[] occupations = { HKSpriteDefine.HKPlayerState.Human, HKSpriteDefine.HKPlayerState.Assassin, HKSpriteDefine.HKPlayerState.MoWu };
        for (int i = 0; i < occupations.Length; i++)
        {
            // Passing null as the show effect clears that slot on every entry, so ShowEffectShow
            // does nothing for a slot until its effect is registered again.
            SetModel(i, HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddGameObjectEnterMap(HKSpriteManager.GetAvatarNameByOcc(occupations[i]), null, Vector3.zero, false), null);
        }
        HideModels();
        // rolelistDatas is read once here, so it has to be filled before the scene is entered.
        if (C100003_RoleListBack.rolelistDatas.Count == 0)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKCreateRoleWindow_New>(HKUIDefine.WindowType.CreateHeroWindow, false);
        }
        else
        {
            HKUISelectRoleWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUISelectRoleWindow>(HKUIDefine.WindowType.SelectRole, false);
            window.SetRoleList(C100003_RoleListBack.rolelistDatas);
        }
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    public override void ExitScene()
    {
        base.ExitScene();
        // Loaded effects are destroyed after the base exit; the showcase models are not touched
        // here.
        DestroyEffects();
    }

    /// <summary>
    /// 登记一个职业的展示模型和出场特效
    /// </summary>
    public static void SetModel(int _index, GameObject _model, GameObject _effectShow)
    {
        // Out-of-range indices are ignored instead of throwing.
        if (_index < 0 || _index >= models.Length)
        {
            return;
        }
        models[_index] = _model;
        effectShows[_index] = _effectShow;
    }

    /// <summary>
    /// 按资源名加载一个特效放进场景，返回它；名字为空或没有这个资源时返回null
    /// </summary>
    public static GameObject ReLoadEffect(string _effectName)
    {
        if (string.IsNullOrEmpty(_effectName))
        {
            return null;
        }
        // Resources.Load searches Resources folders; an asset that is not a GameObject also gives
        // null through the as cast.
        GameObject prefab = Resources.Load(_effectName) as GameObject;
        if (prefab == null)
        {
            return null;
        }
        GameObject effect = UnityEngine.Object.Instantiate(prefab);
        // Every instance is recorded so DestroyEffects can remove it later; loading the same name
        // twice makes two instances.
        loadedEffects.Add(effect);
        return effect;
    }

    /// <summary>
    /// 销毁所有加载出来的特效
    /// </summary>
    public static void DestroyEffects()
    {
        for (int i = 0; i < loadedEffects.Count; i++)
        {
            // Effects already destroyed elsewhere compare equal to null under Unity's rules and
            // are skipped.
            if (loadedEffects[i] != null)
            {
                UnityEngine.Object.Destroy(loadedEffects[i]);
            }
        }
        loadedEffects.Clear();
    }

    /// <summary>
    /// 只显示第 _index 个职业的出场特效
    /// </summary>
    public static void ShowEffectShow(int _index)
    {
        for (int i = 0; i < effectShows.Length; i++)
        {
            if (effectShows[i] != null)
            {
                // Example: index 1 turns slot 1 on and slots 0 and 2 off; an index outside 0..2
                // turns all of them off.
                effectShows[i].SetActive(i == _index);
            }
        }
    }

    public static void HideEffectShows()
    {
        for (int i = 0; i < effectShows.Length; i++)
        {
            if (effectShows[i] != null)
            {
                effectShows[i].SetActive(false);
            }
        }
    }

    public static void HideModels()
    {
        for (int i = 0; i < models.Length; i++)
        {
            if (models[i] != null)
            {
                models[i].SetActive(false);
            }
        }
    }
}
