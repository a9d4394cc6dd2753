/*
 * Builds the object pools for one dungeon instance before play. InitAllPool takes the monster ids
 * for the instance and creates a pool for each monster prefab and for each path in commondSprite,
 * attaching any animator controller it finds. It then collects effect paths with preload counts
 * from monster birth effects, monster spells, the hero's installed spells and the fixed
 * commondEffects list, and passes them to the effect manager. After that, GetFreeSprite and
 * GetFreeCommon take instances through the pool manager, RecoverSprite returns them, and
 * ClearAllSpritePool drops the Common pools.
 */
using RadicalFramework;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 通用对象池
/// </summary>
public class HKInstancePool : HKSingletonMonoBehaviour<HKInstancePool>
{
    /// <summary>
    /// 当前副本实例Id
    /// </summary>
    public int instanceId = -1;
    /// <summary>
    /// 怪物预加载数量
    /// </summary>
    public int spritePreloadNumber = 3;
    /// <summary>
    /// 特效预加载列表，key:模型Avatar Id
    /// </summary>
    public Dictionary<string, int> commondEffects = new DefaultDictionary<string, int>();
    /// <summary>
    /// 通用Sprite预加载列表，key:模型Avatar Id
    /// </summary>
    public Dictionary<string, int> commondSprite = new DefaultDictionary<string, int>();
    /// <summary>
    /// Avatar-id/controller pairs filled by InitSpritePool and searched by GetControllerByName. It
    /// is cleared on every sprite-pool init, and only pairs whose controller loaded are added.
    /// </summary>
    public List<AniControlpool> commondAniController = new List<AniControlpool>();
    /// <summary>
    /// 初始化所有对象池
    /// </summary>
    public void InitAllPool(int _instanceId)
    {
        instanceId = _instanceId;
        var allSpriteDic = HKSingletonMonoBehaviour<HKGuanQiaPlay>.GetInstance().GetMonsterList(instanceId);
        // With no monster dictionary for this instance, nothing is pooled or preloaded, and both
        // common lists keep their old contents. instanceId has already been updated.
        if (null == allSpriteDic)
        {
            return;
        }
        // Cleared before the Adds because Add throws on a key that is already present when init
        // runs again. It must be filled before InitSpritePool, which reads it.
        commondSprite.Clear();
        commondSprite.Add("DevTestPre/XiHunPre", 5);
        // 添加英雄模型缓存
        commondSprite.Add("HKSprite/HKHero/CH_Evil_Fire_Suit01", 1);
        commondSprite.Add("HKSprite/HKHero/CH_Holy_Light_Siut03", 1);

        // The monster ids drive both the sprite pools and the effect collection.
        var monsterList = allSpriteDic[HKSpriteDefine.HKSpriteType.Monster];
        var npcList = allSpriteDic[HKSpriteDefine.HKSpriteType.Npc];
        InitSpritePool(monsterList);
        // Refilled before InitEffectPool, whose last loop writes these counts over any collected
        // ones.
        commondEffects.Clear();
        commondEffects.Add("FX/CH/COM/FX_CH_Com_Hit_Blood_A", 5);
        commondEffects.Add("FX/CH/COM/FX_CH_Com_Hit_point_A", 5);
        commondEffects.Add("FX/CH/COM/FX_CH_Com_Dead_Blood_B", 5);
        commondEffects.Add("FX/CH/COM/FX_CH_Com_Dead_Ghost", 5);
        commondEffects.Add("FX/CH/COM/FX_CH_Com_RunDust", 3);
        var allEffects = InitEffectPool(monsterList);
        if (null != allEffects)
        {
            HKDebug.Log("一共需要初始化特效 = " + allEffects.Count);
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().PreloadEffect(allEffects);
        }
    }

    /// <summary>
    /// 根据Id获取Controller
    /// </summary>
    /// <param name="_name"></param>
    /// <returns></returns>
    public UnityEngine.Object GetControllerByName(string _name)
    {
        // Linear scan where the first match wins. The result is null when no entry matches, for
        // example when that avatar's controller did not load during init.
        UnityEngine.Object controller = null;
        for (int i = 0; i < commondAniController.Count; i++)
        {
            if (commondAniController[i].controllername == _name)
            {
                controller = commondAniController[i].controller;
                break;
            }
        }
        return controller;
    }

    /// <summary>
    /// 初始化特效池
    /// </summary>
    private Dictionary<string, int> InitEffectPool(List<int> _monsterIds)
    {
        // AddEffectInfosBySpellData keeps the first count stored for a path, so the order of calls
        // sets priority. Birth effects get 3, monster spells 2 and hero spells 1, handled monster
        // by monster, and commondEffects overrides everything at the end. For example, a path in
        // monster A's spells and monster B's birth effects ends at 2 if A comes first. A path in a
        // birth effect and a hero spell ends at 3, and it becomes 5 if it is also in
        // commondEffects.
        Dictionary<string, int> allSpell = new Dictionary<string, int>();
        foreach (var monsterId in _monsterIds)
        {
            HKSpriteData monsterLocalData = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(monsterId);
            // A monster with no model row or an empty avatar id adds no effects.
            if (null == monsterLocalData || string.IsNullOrEmpty(monsterLocalData.avatarid))
            {
                continue;
            }
            var spriteLocalInfo = DataBaseManager<HKSpriteLocalDataManager, HKSpriteLocalItem>.GetInstance().GetSpriteLocalDataByAvatar(monsterLocalData.avatarid);
            if(null == spriteLocalInfo)
            {
                continue;
            }
            if(null != spriteLocalInfo.birthEffects && spriteLocalInfo.birthEffects.Count > 0)
            {
                AddEffectInfosBySpellData(spriteLocalInfo.birthEffects, ref allSpell, 3);
            }
            var allSpellInfos = GetSpellEffectInfos(monsterLocalData);
            if (null != allSpellInfos && allSpellInfos.Count > 0)
            {
                AddEffectInfosBySpellData(allSpellInfos, ref allSpell, 2);
            }
        }
        var allSkillList = GetHeroSpellEffectInfos();
        if(null != allSkillList && allSkillList.Count > 0)
        {
            AddEffectInfosBySpellData(allSkillList, ref allSpell, 1);
        }
        foreach (var common in commondEffects)
        {
            // A common effect path that was already collected from a spell takes the common count.
            allSpell[common.Key] = common.Value;
        }
        return allSpell;
    }
    private List<HKEffectDataBase> GetSpellEffectInfos(HKSpriteData _spriteData)
    {
        if (null == _spriteData)
        {
            return null;
        }
        List<HKEffectDataBase> _skillLsit = new List<HKEffectDataBase>();
        // The skill field holds spell ids separated by '#'. "101#102" yields spells 101 and 102.
        // In "101#", the empty piece fails TryParse and is skipped, as is any spell id with no
        // local data.
        string[] _SKillGroups = _spriteData.skill.Split('#');
        if (_SKillGroups.Length > 0)
        {
            for(int i =0; i < _SKillGroups.Length; ++i)
            {
                var spellId = _SKillGroups[i];
                int spelliD = -1;
                if(int.TryParse(spellId,out spelliD))
                {
                    var spellLocalData = DataBaseManager<HKSpellLocalDataManager, HKProtoData.SpellDefenitionData>.GetInstance().GetSpellLocalDataById(spelliD);
                    if(null == spellLocalData)
                    {
                        continue;
                    }
                    // Duplicate effects are kept in this list and only merged when they are added
                    // to the dictionary.
                    _skillLsit.AddRange(spellLocalData.spellStartEffectDataBases);
                }
            }
        }
        return _skillLsit;
    }

    private List<HKEffectDataBase> GetHeroSpellEffectInfos()
    {
        // Without a hero this returns null, and InitEffectPool then skips hero effects.
        if(null == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero)
        {
            return null;
        }
        List<HKEffectDataBase> _skillLsit = new List<HKEffectDataBase>();
        var lit = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.InstalledWithIdSpells;
        // Entries with a null spell instance or null LocalData are skipped.
        foreach (var spellInstance in lit)
        {
            if(null == spellInstance.Value)
            {
                continue;
            }
            var localData = spellInstance.Value.LocalData;
            if(null == localData)
            {
                continue;
            }
            _skillLsit.AddRange(localData.spellStartEffectDataBases);
        }
        return _skillLsit;
    }

    /// <summary>
    /// Each non-null effect with a non-empty path is added at _preloadNumber only if the path is
    /// absent. A count already stored by an earlier call is never changed.
    /// </summary>
    private void AddEffectInfosBySpellData(List<HKEffectDataBase> _effectDataBases,ref Dictionary<string, int> _allSpell, int _preloadNumber = 3)
    {
        if(null == _effectDataBases || null== _allSpell || _effectDataBases.Count <= 0)
        {
            return;
        }
        foreach (HKEffectDataBase _effect in _effectDataBases)
        {
            if(_effect == null)
            {
                continue;
            }
            var path = _effect.path;
            if (string.IsNullOrEmpty(path))
            {
                continue;
            }
            if (!_allSpell.ContainsKey(path))
            {
                _allSpell.Add(path, _preloadNumber);
            }
        }
    }

    /// <summary>
    /// 初始化精灵对象池
    /// </summary>
    private void InitSpritePool(List<int> _spriteIds)
    {
        // Clearing first keeps controllers from an earlier instance out of GetControllerByName.
        this.commondAniController.Clear();
        foreach (int spriteId in _spriteIds)
        {
            HKSpriteData monsterLocalData = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(spriteId);
            if (null == monsterLocalData)
            {
                continue;
            }
            // Loaded by avatar id from HKSprite/HKMonster, the same id and folder that
            // GetFreeSprite uses.
            GameObject monsterPrefab = HKResLoad.GetInstance().Load(monsterLocalData.avatarid, false, AssetBundleType.Prefab, "HKSprite/HKMonster") as GameObject;


            AniControlpool _temppool = new AniControlpool();
            _temppool.controllername = monsterLocalData.avatarid;
            _temppool.controller = HKResLoad.GetInstance().Load(monsterLocalData.avatarid, false, AssetBundleType.Controller, "HKAnimatorController");
            // The controller goes onto the prefab's Animator before the pool is created from that
            // prefab, and the pair is recorded only when loading succeeded.
            if (_temppool.controller != null)
            {
                monsterPrefab.GetComponent<Animator>().runtimeAnimatorController = (RuntimeAnimatorController)_temppool.controller;

                this.commondAniController.Add(_temppool);
            }

            // Each monster prefab is pooled with spritePreloadNumber as its preload count.
            HKGameObjectPool spritePool = HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().CreatePool(monsterPrefab, HKApplicationEvent.commonPoolTransform, spritePreloadNumber, 5);
            // This loop sits inside the monster loop. It therefore runs once for every monster
            // with model data, and no common pool is made when the monster list is empty.
            foreach (var common in commondSprite)
            {
                if (string.IsNullOrEmpty(common.Key))
                {
                    continue;
                }
                // The first segment is used as the folder and the last as the asset name.
                // "HKSprite/HKHero/CH_Evil_Fire_Suit01" loads "CH_Evil_Fire_Suit01" from
                // "HKSprite", and middle segments are dropped. A key without '/' is used whole,
                // with a null folder.
                var pathList = common.Key.Split('/');
                string _path = null;
                var _key = common.Key;
                if(null != pathList && pathList.Length >= 2)
                {
                    _path = pathList[0];
                    _key = pathList[pathList.Length -1];
                }
                if(null == _key)
                {
                    continue;
                }
                var preFap = HKResLoad.GetInstance().Load(_key, false, AssetBundleType.Prefab, _path) as GameObject;
                if(null != preFap)
                {
                    HKGameObjectPool commonpool = HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().CreatePool(preFap, HKApplicationEvent.commonPoolTransform, spritePreloadNumber, 5);
                }
            }
        }
    }

    /// <summary>
    /// 获取Sprite
    /// </summary>
    /// <param name="_avatarId"></param>
    /// <returns></returns>
    public GameObject GetFreeSprite(string _avatarId)
    {
        // Loads from the monster folder, as InitSpritePool does, and returns null when the prefab
        // cannot be loaded.
        GameObject monsterPrefab = HKResLoad.GetInstance().Load(_avatarId, false, AssetBundleType.Prefab, "HKSprite/HKMonster") as GameObject;
        if (null != monsterPrefab)
        {
            var go = HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().Take(monsterPrefab, null, 3, 5);
            return go;
        }
        return null;
    }

    /// <summary>
    /// 获取Sprite
    /// </summary>
    /// <param name="_avatarId"></param>
    /// <returns></returns>
    public GameObject GetFreeCommon(string _avatarId)
    {
        // Unlike GetFreeSprite, this passes no folder to the loader.
        GameObject monsterPrefab = HKResLoad.GetInstance().Load(_avatarId, false, AssetBundleType.Prefab) as GameObject;
        if (null != monsterPrefab)
        {
            var go = HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().Take(monsterPrefab, null, 3, 5);
            return go;
        }
        return null;
    }

    /// <summary>
    /// 回收Sprite
    /// </summary>
    /// <param name="_go"></param>
    public void RecoverSprite(GameObject _go)
    {
        // A null object is ignored.
        if (null != _go)
        {
            HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().Recover(_go);
        }
    }

    /// <summary>
    /// 清空所有怪物的对象池
    /// </summary>
    public void ClearAllSpritePool()
    {
        // Only pools registered under PoolEnv.Common are cleared.
        HKSingletonMonoBehaviour<HKPoolsManager>.GetInstance().ClearPoolByEnv(PoolEnv.Common);
    }
}
