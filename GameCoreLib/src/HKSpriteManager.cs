/*
 * Keeps every sprite of the current scene in one singleton: the hero in a property, and other
 * players, monsters, other players' mercenaries and breakable items in dictionaries keyed by
 * localId. Each creation method loads or builds a GameObject, makes sure it carries the requested
 * sprite component, places it, initialises it and then registers it under its localId. Lookups and
 * target searches all start from GetAllSprites, which flattens every collection plus the hero's
 * own mercenaries, and then filter that list by fightability, side and a flat sector or rectangle.
 * Removal drops an id from every dictionary at once, so one localId should name only one sprite
 * across all collections. Models for UI screens are loaded separately and moved onto a named
 * layer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 精灵管理器：创建场景里的精灵（主角、其它玩家、怪物、佣兵），按localId保存并查找，
/// 按距离、角度和阵营找攻击目标，移除精灵
/// </summary>
public partial class HKSpriteManager : HKSingletonMonoBehaviour<HKSpriteManager>
{
    /// <summary>
    /// Folders under Resources: the hero folder prefixes every path GetAvatarNameByOcc returns, and
    /// the monster folder is joined directly with a monster's avatarid.
    /// </summary>
    private const string HeroResourcePath = "HKSprite/HKHero/";
    private const string MonsterResourcePath = "HKSprite/HKMonster/";
    private const string SceneItemResourcePath = "HKSprite/HKSceneItem/";

    /// <summary>
    /// 当前角色id
    /// </summary>
    public static int heroId;
    /// <summary>
    /// 创建角色时选中的职业
    /// </summary>
    public static HKSpriteDefine.HKPlayerState selectedHeroOcc = HKSpriteDefine.HKPlayerState.Human;

    /// <summary>
    /// 主角
    /// </summary>
    public HKHeroL Hero { get; set; }
    /// <summary>
    /// 其它玩家，按localId
    /// </summary>
    public Dictionary<string, HKPlayerL> otherPlayers = new Dictionary<string, HKPlayerL>();
    /// <summary>
    /// 怪物，按localId
    /// </summary>
    public Dictionary<string, HKSpriteMonsterL> monsters = new Dictionary<string, HKSpriteMonsterL>();
    /// <summary>
    /// 其它玩家的佣兵，按localId
    /// </summary>
    public Dictionary<string, HKSpriteL> OthermerMercenLs = new Dictionary<string, HKSpriteL>();
    /// <summary>
    /// 场景里可打碎的物件，按localId
    /// </summary>
    public Dictionary<string, HKSpriteMonsterL> breakitems = new Dictionary<string, HKSpriteMonsterL>();

    /// <summary>
    /// Counter behind NewLocalId. It starts at zero and only grows while this manager lives, so the
    /// ids it generates never repeat, but ids that callers pass in are not checked against it.
    /// </summary>
    private int localIdSeed;

    /// <summary>
    /// 同GetInstance()
    /// </summary>
    public static HKSpriteManager _instance
    {
        get { return GetInstance(); }
    }

    /// <summary>
    /// 职业对应的角色模型路径
    /// </summary>
    public static string GetAvatarNameByOcc(HKSpriteDefine.HKPlayerState _occ)
    {
        // Every occupation other than Assassin and MoWu, Human included, falls through to the
        // default model path below.
        switch (_occ)
        {
            case HKSpriteDefine.HKPlayerState.Assassin:
                return HeroResourcePath + "CH_H002";
            case HKSpriteDefine.HKPlayerState.MoWu:
                return HeroResourcePath + "CH_H003";
        }
        return HeroResourcePath + "CH_H001";
    }

    /// <summary>
    /// A number, as the hit reports send a target's localId (HKRequestManager_Player_Live)
    /// </summary>
    private string NewLocalId()
    {
        localIdSeed++;
        return localIdSeed.ToString();
    }

    #region 创建
    /// <summary>
    /// 加载精灵对象：有资源时实例化资源，否则新建；对象上没有精灵组件时加上_spriteType
    /// </summary>
    private HKSpriteL CreateSpriteObject(string _path, string _name, Type _spriteType)
    {
        // An empty path skips the load. Players are created with a null path, so they always start
        // as a bare GameObject, and a path that loads nothing also ends up as a bare object.
        GameObject prefab = string.IsNullOrEmpty(_path) ? null : Resources.Load<GameObject>(_path);
        GameObject go = null != prefab ? UnityEngine.Object.Instantiate(prefab) : new GameObject(_name);
        // Instantiate names the copy after the prefab with a "(Clone)" suffix, so the caller's
        // name is set again, e.g. "Monster_3".
        go.name = _name;
        // The sprite the model carries, if any (GetComponents asks only what it carries: a blank
        // model answers GetComponent with a new, empty sprite).
        HKSpriteL[] carried = go.GetComponents<HKSpriteL>();
        // Only the first sprite component counts; any further ones on the model are ignored.
        HKSpriteL sprite = carried.Length > 0 ? carried[0] : null;
        // When the model carries a sprite of another type, a second sprite of the requested type
        // is added and returned while the first stays on the object. Animator and
        // CharacterController are added only when missing, so a prefab's own ones are kept.
        if (null == sprite || !_spriteType.IsInstanceOfType(sprite))
        {
            if (null == go.GetComponent<Animator>())
            {
                go.AddComponent<Animator>();
            }
            if (null == go.GetComponent<CharacterController>())
            {
                go.AddComponent<CharacterController>();
            }
            // The cast relies on _spriteType being an HKSpriteL type; every caller then casts the
            // result again to its own sprite class.
            sprite = (HKSpriteL)go.AddComponent(_spriteType);
        }
        return sprite;
    }

    private static void Place(HKSpriteL _sprite, Vector3 _position, Vector3 _eulerAngles)
    {
        _sprite.HKTransform.position = _position;
        _sprite.HKTransform.eulerAngles = _eulerAngles;
    }

    /// <summary>
    /// 主角进入地图：主角的数据按heroId从HKSpriteDataManager取，主角为人形态（HKHumanL，
    /// 按名字找这个类，找不到时用HKHeroL）；没有主角数据时返回null
    /// </summary>
    public HKHeroL HeroEnterMap(Vector3 _position)
    {
        // The data comes from the static heroId. With no data nothing changes at all, and any
        // existing hero stays.
        HKSpriteData data = HKSingletonMonoBehaviour<HKSpriteDataManager>.GetInstance().GetSpriteDataById(heroId);
        if (null == data)
        {
            return null;
        }
        if (null != Hero)
        {
            // The old hero is destroyed and its localId is dropped from every dictionary before
            // the new one is built. Because the hero survives scene loads, a second hero would
            // otherwise remain.
            RemoveSpriteL(Hero, true);
        }
        // Type.GetType with a bare name searches only the calling assembly and mscorlib, so
        // HKHumanL is used only when it lives there. The cast below needs it to derive from
        // HKHeroL.
        Type heroType = Type.GetType("HKHumanL") ?? typeof(HKHeroL);
        // The model follows the data's occupation, and the name uses the role id: id 1001 gives
        // the object "Hero_1001".
        HKHeroL hero = (HKHeroL)CreateSpriteObject(GetAvatarNameByOcc((HKSpriteDefine.HKPlayerState)data.occupation), "Hero_" + data.id, heroType);
        Place(hero, _position, Vector3.zero);
        // Unlike generated monster ids, the hero's localId is its role id as text.
        hero.Init(data, data.id.ToString());
        Hero = hero;
        // Dressed in what he wears, as a wear change (106112) dresses him.
        HKClothManager.ChangeCloth(hero.gameObject, HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip(true).ToArray(), data);
        // A new hero object fights with the skills learned so far (HKSpellNetData outlives scenes).
        foreach (KeyValuePair<int, HKSpellItemData> learned in HKSingletonMonoBehaviour<HKSpellNetData>.GetInstance().m_spellItemList)
        {
            // Every learned skill is installed at its stored level.
            hero.LearnAndInstallByid(learned.Key, learned.Value.level);
        }
        hero.ui = HKSpriteUI.AddSpriteUI(hero);
        // The UI is attached before the object is kept across scene loads, and Birth runs last,
        // after data, clothes, skills and UI are in place.
        UnityEngine.Object.DontDestroyOnLoad(hero.gameObject);
        hero.Birth();
        return hero;
    }

    /// <summary>
    /// 其它玩家进入地图；_localId为空时用角色id
    /// </summary>
    public HKPlayerL AddPlayerEnterMap(HKSpriteData _data, Vector3 _position, bool _isBirth, bool _isShowMercen, string _localId)
    {
        if (null == _data)
        {
            return null;
        }
        // With a null or empty _localId and data id 2005, the player is stored and named under
        // "2005".
        string localId = string.IsNullOrEmpty(_localId) ? _data.id.ToString() : _localId;
        HKPlayerL player = (HKPlayerL)CreateSpriteObject(null, "Player_" + localId, typeof(HKPlayerL));
        Place(player, _position, Vector3.zero);
        player.Init(_data, localId);
        // Power is always set to Friendly whatever the data says, so IsMatchPower puts other
        // players on the hero's side. PVP and ladder robots are created through here too and start
        // Friendly as well.
        player.power = HKSpriteDefine.HKSpritePower.Friendly;
        player.ui = HKSpriteUI.AddSpriteUI(player);
        // The indexer replaces any earlier entry under the same id.
        otherPlayers[localId] = player;
        if (_isBirth)
        {
            player.Birth();
        }
        return player;
    }

    /// <summary>
    /// PVP机器人：技能由_skill（#分隔的技能id）装载
    /// </summary>
    public HKPlayerL AddPVPRobot(HKSpriteData _data, Vector3 _position, string _avatarId, string _skill, string _localId)
    {
        if (null == _data)
        {
            return null;
        }
        // These two fields are written into the caller's data object before the player is built.
        _data.avatarid = _avatarId;
        _data.skill = _skill;
        // Robots are created with _isBirth false, so Birth is not called here. The player is never
        // null at this point because _data was checked above.
        HKPlayerL player = AddPlayerEnterMap(_data, _position, false, false, _localId);
        player.PVPRobot = true;
        if (!string.IsNullOrEmpty(_skill))
        {
            // For "101#102##abc", 101 and 102 are installed: the empty piece is dropped by
            // RemoveEmptyEntries and "abc" fails TryParse.
            foreach (string id in _skill.Split(new[] { '#' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int spellId;
                if (int.TryParse(id, out spellId))
                {
                    player.InstallSpellDataById(spellId);
                }
            }
        }
        return player;
    }

    /// <summary>
    /// 天梯（竞技场）的对手：同PVP机器人, turned toward the hero (its AI searches only in front of it)
    /// </summary>
    public HKPlayerL AddLadderRobot(HKSpriteData _data, Vector3 _position, string _avatarId, string _skill)
    {
        // The localId is the role id. With null data, null passes through and AddPVPRobot returns
        // null.
        HKPlayerL player = AddPVPRobot(_data, _position, _avatarId, _skill, null == _data ? null : _data.id.ToString());
        if (null != player && null != Hero)
        {
            // LookAt turns the robot fully toward the hero's position, so a height difference
            // tilts it as well.
            player.HKTransform.LookAt(Hero.HKTransform.position);
        }
        return player;
    }

    /// <summary>
    /// 把_folder下名为_name的模型放进场景的_position。The last flag is false at its one caller and
    /// nothing shows what it would change, so it changes nothing here.
    /// </summary>
    public GameObject AddGameObjectEnterMap(string _name, string _folder, Vector3 _position, bool _flag)
    {
        if (string.IsNullOrEmpty(_name))
        {
            return null;
        }
        // Folder "Scene" and name "Tree01" load "Scene/Tree01", while an empty folder uses the
        // name alone as the path. The object is not registered, so lookups and RemoveSpriteL never
        // see it.
        string path = string.IsNullOrEmpty(_folder) ? _name : _folder + "/" + _name;
        GameObject prefab = Resources.Load<GameObject>(path);
        GameObject go = null != prefab ? UnityEngine.Object.Instantiate(prefab) : new GameObject(_name);
        go.name = _name;
        go.transform.position = _position;
        return go;
    }

    /// <summary>
    /// 添加怪物：_localId为-1时生成一个；怪物用HKMonster_&lt;模型名&gt;类（有时），否则HKSpriteMonsterL。
    /// 怪物的数据是一份复制，血量从满血开始
    /// </summary>
    /// <summary>
    /// 按怪物模型id放一只怪物进场景（数据取自怪物模型表）；表里没有这个id时返回null
    /// </summary>
    public HKSpriteMonsterL AddMonsterEnterMap(int _monsterModelId, Vector3 _position, Vector3 _eulerAngles, int _localId = -1, bool _isBirth = true)
    {
        // A model id missing from the table gives null data, and the overload then returns null.
        HKSpriteData data = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(_monsterModelId);
        return AddMonsterEnterMap(data, _position, _eulerAngles, _localId, _isBirth);
    }

    public HKSpriteMonsterL AddMonsterEnterMap(HKSpriteData _data, Vector3 _position, Vector3 _eulerAngles, int _localId = -1, bool _isBirth = true)
    {
        if (null == _data)
        {
            return null;
        }
        // Only the default -1 generates an id; any other number, including 0, is used as given,
        // e.g. 57 becomes "57".
        string localId = _localId == -1 ? NewLocalId() : _localId.ToString();
        Type type = null;
        if (!string.IsNullOrEmpty(_data.avatarid))
        {
            // An avatarid X looks for a class named HKMonster_X. That class is used only when it
            // is found and derives from HKSpriteMonsterL, which keeps the cast below valid.
            type = Type.GetType("HKMonster_" + _data.avatarid);
        }
        if (null == type || !typeof(HKSpriteMonsterL).IsAssignableFrom(type))
        {
            type = typeof(HKSpriteMonsterL);
        }
        // With an empty avatarid the load path is just the monster folder.
        HKSpriteMonsterL monster = (HKSpriteMonsterL)CreateSpriteObject(MonsterResourcePath + _data.avatarid, "Monster_" + localId, type);
        Place(monster, _position, _eulerAngles);
        HKSpriteData data = _data.HKClone();
        // The monster starts at full health: HP is set to hp_max on the cloned data before Init
        // reads it.
        data.HP = data.hp_max;
        monster.Init(data, localId);
        // The monster's AI: its birth, its hatred and its death actions go through it.
        monster.Behavior = new HKAi_Behavior(monster);
        // The AI is built and entered after Init, and before the monster is registered and born.
        monster.Behavior.Enter();
        monsters[localId] = monster;
        if (_isBirth)
        {
            monster.Birth();
        }
        return monster;
    }

    #endregion

    #region 查找
    /// <summary>
    /// 场景里全部的精灵
    /// </summary>
    public List<HKSpriteL> GetAllSprites()
    {
        // A fresh list in a fixed order: hero, hero's mercenaries, other players, monsters,
        // others' mercenaries, breakable items. Lookups return the first match in this order.
        List<HKSpriteL> all = new List<HKSpriteL>();
        if (null != Hero)
        {
            all.Add(Hero);
            foreach (HKSpriteL mercen in Hero.mercenLs.Values)
            {
                all.Add(mercen);
            }
        }
        foreach (HKPlayerL player in otherPlayers.Values)
        {
            all.Add(player);
        }
        foreach (HKSpriteMonsterL monster in monsters.Values)
        {
            all.Add(monster);
        }
        foreach (HKSpriteL mercen in OthermerMercenLs.Values)
        {
            all.Add(mercen);
        }
        foreach (HKSpriteMonsterL item in breakitems.Values)
        {
            all.Add(item);
        }
        // Unity's overloaded null test also catches components that were destroyed but are still
        // held in a dictionary, so these are dropped here.
        all.RemoveAll(s => null == s);
        return all;
    }

    public HKSpriteL FindSpriteByLocalId(string _localId)
    {
        if (string.IsNullOrEmpty(_localId))
        {
            return null;
        }
        // A linear search over all sprites. If an id is shared by two collections, the one earlier
        // in GetAllSprites' order wins.
        foreach (HKSpriteL sprite in GetAllSprites())
        {
            if (sprite.LocalId == _localId)
            {
                return sprite;
            }
        }
        return null;
    }

    /// <summary>
    /// 玩家（主角或其它玩家）
    /// </summary>
    public HKSpriteL FindPlayerAllById(string _localId)
    {
        // The hero is matched by LocalId first; otherwise the out value stays null when the id is
        // absent.
        if (null != Hero && Hero.LocalId == _localId)
        {
            return Hero;
        }
        HKPlayerL player;
        otherPlayers.TryGetValue(_localId, out player);
        return player;
    }

    public HKSpriteL FindPlayrById(string _localId)
    {
        return FindPlayerAllById(_localId);
    }

    /// <summary>
    /// _other相对_self是否符合阵营条件：Enemy找敌人，Friendly找友方，其它找同一阵营的。
    /// 自己与友方是一边，敌方是另一边；混战阵营的人彼此都是敌人；中立的谁也不打
    /// </summary>
    public static bool IsMatchPower(HKSpriteL _self, HKSpriteL _other, HKSpriteDefine.HKSpritePower _power)
    {
        // With no self, only exact equality counts: _power Enemy matches only sprites whose power
        // is Enemy.
        if (null == _self)
        {
            return _other.power == _power;
        }
        bool selfSide = _self.power == HKSpriteDefine.HKSpritePower.Self || _self.power == HKSpriteDefine.HKSpritePower.Friendly;
        bool otherSide = _other.power == HKSpriteDefine.HKSpritePower.Self || _other.power == HKSpriteDefine.HKSpritePower.Friendly;
        bool neutral = _self.power == HKSpriteDefine.HKSpritePower.Neutrality || _other.power == HKSpriteDefine.HKSpritePower.Neutrality;
        bool scuffle = _self.power == HKSpriteDefine.HKSpritePower.Scuffle || _other.power == HKSpriteDefine.HKSpritePower.Scuffle;
        // Hero (Self) against a monster (Enemy): sides differ, neither is neutral, so an Enemy
        // query is true and a Friendly query is false. Two Scuffle sprites are enemies even on the
        // same side. Any Neutrality makes both queries false.
        switch (_power)
        {
            case HKSpriteDefine.HKSpritePower.Enemy:
                return !neutral && (scuffle || selfSide != otherSide);
            case HKSpriteDefine.HKSpritePower.Friendly:
                return !neutral && !scuffle && selfSide == otherSide;
        }
        return _other.power == _power;
    }

    /// <summary>
    /// 扇形内：离中心_distance以内，且在中心前方_angle度的扇形里（中心可向后移_backOffset）
    /// </summary>
    private static bool InSector(Transform _center, Vector3 _position, float _distance, float _angle, float _backOffset)
    {
        // Heights are ignored: both forward and the offset to the target are flattened, and the
        // arc's origin is moved back along the flat forward by _backOffset.
        Vector3 forward = _center.forward;
        forward.y = 0;
        Vector3 origin = _center.position - forward.normalized * _backOffset;
        Vector3 dir = _position - origin;
        dir.y = 0;
        if (dir.magnitude > _distance)
        {
            return false;
        }
        // The full circle, a target at the origin, and a facing that points straight up or down
        // all pass once the distance test holds.
        if (_angle >= 360f || dir.sqrMagnitude < 0.0001f || forward.sqrMagnitude < 0.0001f)
        {
            return true;
        }
        // _angle is the full width, split half to each side. Facing +z with a target at (3,0,3),
        // the distance is 4.24 and the angle 45°, so with distance 5 it passes at _angle 90 and
        // fails at _angle 60.
        return Vector3.Angle(forward, dir) <= _angle * 0.5f;
    }

    private List<HKSpriteL> FindSprites(Transform _center, float _backOffset, float _distance, float _angle, HKSpriteL _self, HKSpriteDefine.HKSpritePower _power)
    {
        List<HKSpriteL> result = new List<HKSpriteL>();
        if (null == _center)
        {
            return result;
        }
        foreach (HKSpriteL sprite in GetAllSprites())
        {
            // Skips self, sprites that cannot fight, and sprites on the wrong side. Position is
            // measured from _center, which need not be _self.
            if (sprite == _self || !sprite.IsCanFight || !IsMatchPower(_self, sprite, _power))
            {
                continue;
            }
            if (InSector(_center, sprite.HKTransform.position, _distance, _angle, _backOffset))
            {
                result.Add(sprite);
            }
        }
        return result;
    }

    /// <summary>
    /// 找_center前方_distance以内、_angle度扇形里符合阵营条件的活着的精灵
    /// </summary>
    public List<HKSpriteL> FindSpritesByTransform(Transform _center, float _distance, float _angle, HKSpriteL _self, HKSpriteDefine.HKSpritePower _power)
    {
        return FindSprites(_center, 0, _distance, _angle, _self, _power);
    }

    /// <summary>
    /// 同上，扇形的顶点从_center向后移_backOffset（The meaning of the first number is a guess: it
    /// is taken as how far behind the sprite the arc starts.）
    /// </summary>
    public List<HKSpriteL> FindSpritesByTransform(Transform _center, float _backOffset, float _distance, float _angle, HKSpriteL _self, HKSpriteDefine.HKSpritePower _power)
    {
        return FindSprites(_center, _backOffset, _distance, _angle, _self, _power);
    }

    /// <summary>
    /// 列表里离_center最近的精灵
    /// </summary>
    public HKSpriteL FindSpriteWithMinDistanceByList(List<HKSpriteL> _sprites, Transform _center)
    {
        HKSpriteL nearest = null;
        float min = float.MaxValue;
        if (null == _sprites || null == _center)
        {
            return null;
        }
        foreach (HKSpriteL sprite in _sprites)
        {
            if (null == sprite)
            {
                continue;
            }
            float d = Vector3.Distance(_center.position, sprite.HKTransform.position);
            // The strict less-than keeps the first of equally near sprites. An empty list gives
            // null.
            if (d < min)
            {
                min = d;
                nearest = sprite;
            }
        }
        return nearest;
    }

    /// <summary>
    /// 扇形里最近的一个
    /// </summary>
    public HKSpriteL FindSpriteByTransformWithOne(Transform _center, float _distance, float _angle, HKSpriteL _self, HKSpriteDefine.HKSpritePower _power)
    {
        return FindSpriteWithMinDistanceByList(FindSpritesByTransform(_center, _distance, _angle, _self, _power), _center);
    }

    /// <summary>
    /// 主角的敌人里，扇形内最近的一个
    /// </summary>
    public HKSpriteL FindSpriteByDistanceAndAngleOnlyOne(Transform _center, float _distance, float _angle)
    {
        // When _center carries no sprite, sides are judged as if the hero were searching. A null
        // _center gives an empty list and so a null result.
        HKSpriteL self = null != _center ? _center.GetComponent<HKSpriteL>() : null;
        return FindSpriteByTransformWithOne(_center, _distance, _angle, self ?? Hero, HKSpriteDefine.HKSpritePower.Enemy);
    }

    /// <summary>
    /// 按攻击范围找：Round参数为半径；Line参数为宽和长（_center前方的矩形）
    /// </summary>
    public List<HKSpriteL> GetSpriteByParams(Transform _center, HKSpellDefine.AttackRangeType _rangeType, float[] _params, HKSpriteL _self, HKSpriteDefine.HKSpritePower _power)
    {
        if (_rangeType == HKSpellDefine.AttackRangeType.Round)
        {
            // Any type other than Round is treated as a rectangle.
            return FindSprites(_center, 0, _params[0], 360f, _self, _power);
        }
        List<HKSpriteL> result = new List<HKSpriteL>();
        float halfWidth = _params[0] * 0.5f;
        float length = _params[1];
        // A pre-filter: a half-circle in front whose radius reaches the rectangle's far corner.
        // Width 4 and length 6 give halfWidth 2 and a radius of sqrt(4+36) ≈ 6.32.
        foreach (HKSpriteL sprite in FindSprites(_center, 0, Mathf.Sqrt(halfWidth * halfWidth + length * length), 180f, _self, _power))
        {
            // The local space includes _center's scale and rotation. With the numbers above, local
            // (1.5,0,5) is inside and (2.5,0,5) is outside.
            Vector3 local = _center.InverseTransformPoint(sprite.HKTransform.position);
            if (local.z >= 0 && local.z <= length && Mathf.Abs(local.x) <= halfWidth)
            {
                result.Add(sprite);
            }
        }
        return result;
    }
    #endregion

    #region 移除
    /// <summary>
    /// 按localId移除精灵，_isDestroy时销毁其对象
    /// </summary>
    public void RemoveSpriteById(string _localId, bool _isDestroy = false)
    {
        HKSpriteL sprite = FindSpriteByLocalId(_localId);
        if (null != sprite)
        {
            RemoveSpriteL(sprite, _isDestroy);
        }
    }

    public void RemoveSpriteL(HKSpriteL _sprite, bool _isDestroy = false)
    {
        if (null == _sprite)
        {
            return;
        }
        // The id is removed from every collection whatever holds the sprite, so a different sprite
        // sharing that id elsewhere is dropped too. Without _isDestroy the object stays in the
        // scene but is no longer found.
        string id = _sprite.LocalId;
        if (null != id)
        {
            monsters.Remove(id);
            otherPlayers.Remove(id);
            OthermerMercenLs.Remove(id);
            breakitems.Remove(id);
            if (null != Hero)
            {
                Hero.mercenLs.Remove(id);
            }
        }
        // The hero is cleared by reference, not by id.
        if (Hero == _sprite)
        {
            Hero = null;
        }
        if (_isDestroy)
        {
            // Unity destroys the object at the end of the frame, not at once.
            UnityEngine.Object.Destroy(_sprite.gameObject);
        }
    }
    #endregion

    #region 界面里的模型
    /// <summary>
    /// 按资源路径加载一个模型放进界面；_layerName为空时保持模型原来的层。路径为空时返回null
    /// </summary>
    private GameObject AddModelToUI(string _path, string _layerName)
    {
        if (string.IsNullOrEmpty(_path))
        {
            return null;
        }
        GameObject model = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(_path);
        if (null != model && !string.IsNullOrEmpty(_layerName))
        {
            int layer = LayerMask.NameToLayer(_layerName);
            // Includes the root and inactive children, so the whole model moves to the layer.
            foreach (Transform t in model.GetComponentsInChildren<Transform>(true))
            {
                t.gameObject.layer = layer;
            }
        }
        return model;
    }

    /// <summary>
    /// 模型（表里配的资源路径）放进UI层
    /// </summary>
    public GameObject AddAvatarIdToUI(string _avatar)
    {
        return AddModelToUI(_avatar, "UI");
    }

    /// <summary>
    /// 坐骑模型放进_layerName层
    /// </summary>
    public GameObject AddMountToUI(string _avatar, string _layerName)
    {
        return AddModelToUI(_avatar, _layerName);
    }

    /// <summary>
    /// 翅膀模型放进_layerName层
    /// </summary>
    public GameObject AddWingToUI(string _modelName, string _layerName)
    {
        return AddModelToUI(_modelName, _layerName);
    }

    /// <summary>
    /// 主角职业的模型放进UI层；没有主角时返回null
    /// </summary>
    public GameObject AddHeroToUI()
    {
        // Only the occupation model is shown; no clothes are applied here.
        return null == Hero || null == Hero.Data ? null : AddOtherPlayerToUI(Hero.Data);
    }

    /// <summary>
    /// 按数据里的职业把玩家模型放进UI层
    /// </summary>
    public GameObject AddOtherPlayerToUI(HKSpriteData _data)
    {
        return null == _data ? null : AddModelToUI(GetAvatarNameByOcc((HKSpriteDefine.HKPlayerState)_data.occupation), "UI");
    }

    /// <summary>
    /// 收回界面里的坐骑模型
    /// </summary>
    public void RecoverMount(GameObject _mount)
    {
        if (null != _mount)
        {
            // Any object passed in is destroyed, whether or not it is a mount.
            UnityEngine.Object.Destroy(_mount);
        }
    }
    #endregion

    /// <summary>
    /// 显示或隐藏其它玩家（_includeMercen时连同其佣兵）
    /// </summary>
    public void ShowOrHideOtherPlayers(bool _show, bool _includeMercen)
    {
        // Hidden players stay in otherPlayers, so GetAllSprites still returns them. Only the
        // mercenaries in each player's own mercenLs are toggled, not those in OthermerMercenLs.
        foreach (HKPlayerL player in otherPlayers.Values)
        {
            if (null == player)
            {
                continue;
            }
            player.gameObject.SetActive(_show);
            if (_includeMercen)
            {
                foreach (HKSpriteL mercen in player.mercenLs.Values)
                {
                    if (null != mercen)
                    {
                        mercen.gameObject.SetActive(_show);
                    }
                }
            }
        }
    }
}
