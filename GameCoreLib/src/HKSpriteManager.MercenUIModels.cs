using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 精灵管理器：场景物件与佣兵进场，界面里展示用的怪物/佣兵模型，当前对话的NPC，
/// 其它玩家头顶称号的显隐
/// </summary>
public partial class HKSpriteManager
{
    private const string MercenResourcePath = "HKSprite/HKMonster/";

    /// <summary>
    /// 主角正在对话（或寻路前往）的NPC，没有时为null
    /// </summary>
    public HKNpcL npcL;

    /// <summary>
    /// 其它玩家的头顶称号是否隐藏
    /// </summary>
    public bool isOtherPlayerTitleHide;

    /// <summary>
    /// 放一个场景物件（宝箱、机关等）进场景：数据取自怪物模型表 _id，类按 avatarid 找 HKMonster_avatarid；
    /// 表里没有这个id时返回null
    /// </summary>
    public HKSpriteMonsterL AddSceneItemEnterMap(int _id, Vector3 _position, Quaternion _rotation, SpriteLoadType _loadType)
    {
        HKSpriteData data = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(_id);
        if (null == data)
        {
            return null;
        }
        HKSpriteMonsterL item = AddMonsterEnterMap(data, _position, _rotation.eulerAngles, -1, true);
        if (null != item)
        {
            monsters.Remove(item.LocalId);
            breakitems[item.LocalId] = item;
        }
        return item;
    }

    /// <summary>
    /// 佣兵进场景，跟随 _owner：数据是佣兵模型（_baseData.model，不是精灵数据时用同id的怪物模型）的一份复制，
    /// 血量、攻防等与 serverID 按 _netData（服务器给的佣兵数据）
    /// </summary>
    public HKMercenL AddMercenEnterMap(HKPlayerL _owner, HKMercenBaseData _baseData, Vector3 _position, Vector3 _eulerAngles, HKMercenBaseData _netData)
    {
        HKMercenL mercen = CreateMercen(_baseData, _netData, _position, _eulerAngles);
        if (null == mercen)
        {
            return null;
        }
        mercen.MyPlayerL = _owner;
        if (null != _owner)
        {
            // It takes its owner's side (only the hero himself is Self: his mercenary is Friendly, as the
            // ladder's and the target bar's mercenary mark have it; its head bar is drawn again for that
            // side) and follows him (HKMercenFollowPlayer; HKMercenL.SafeRecoverEvent takes it off a reused one).
            mercen.power = HKSpriteDefine.HKSpritePower.Self == _owner.power ? HKSpriteDefine.HKSpritePower.Friendly : _owner.power;
            mercen.ui.Init();
            mercen.gameObject.AddComponent<HKMercenFollowPlayer>().StartFollowTarget(_owner);
            _owner.mercenLs[mercen.LocalId] = mercen;
            if (_owner != Hero)
            {
                OthermerMercenLs[mercen.LocalId] = mercen;
            }
        }
        return mercen;
    }

    /// <summary>
    /// 不属于任何玩家的佣兵（如天梯对手的佣兵）进场景，阵营为 _power
    /// </summary>
    public HKMercenL AddMercenEnterMap(HKMercenBaseData _baseData, Vector3 _position, Vector3 _eulerAngles, HKSpriteDefine.HKSpritePower _power)
    {
        HKMercenL mercen = CreateMercen(_baseData, _baseData, _position, _eulerAngles);
        if (null == mercen)
        {
            return null;
        }
        mercen.power = _power;
        OthermerMercenLs[mercen.LocalId] = mercen;
        return mercen;
    }

    private HKMercenL CreateMercen(HKMercenBaseData _baseData, HKMercenBaseData _netData, Vector3 _position, Vector3 _eulerAngles)
    {
        if (null == _baseData)
        {
            return null;
        }
        HKSpriteData source = ((object)_baseData.model) as HKSpriteData ?? _baseData.monsterModel;
        if (null == source)
        {
            return null;
        }
        HKSpriteData data = source.HKClone();
        if (null != _netData)
        {
            data.hp_max = _netData.hp;
            data.attack = _netData.attack;
            data.defence = _netData.defence;
            data.critical = _netData.critical;
            data.level = _netData.level;
        }
        data.HP = data.hp_max;
        string localId = NewLocalId();
        HKMercenL mercen = (HKMercenL)CreateSpriteObject(MercenResourcePath + data.avatarid, "Mercen_" + localId, typeof(HKMercenL));
        Place(mercen, _position, _eulerAngles);
        mercen.Init(data, localId);
        // The scenes carry no ground: its gravity (HKMercenL.Update) stops at the height it was placed at.
        mercen.moveControl.groundHeight = _position.y;
        // Its head bar, as the hero's and other players' (HKLadderManager.CreateMercen and the damage numbers read it).
        mercen.ui = HKSpriteUI.AddSpriteUI(mercen);
        mercen.serverID = null != _netData ? _netData.id : 0;
        // Its skills are those its model names ('#'-separated), as a PVP robot's: the server's casts
        // (NetMessage_PlaySpell) play only installed ones.
        if (!string.IsNullOrEmpty(data.skill))
        {
            foreach (string id in data.skill.Split(new[] { '#' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int spellId;
                if (int.TryParse(id, out spellId))
                {
                    mercen.InstallSpellDataById(spellId);
                }
            }
        }
        return mercen;
    }

    /// <summary>
    /// 界面里展示用的怪物模型（只有模型，没有精灵逻辑）；表里没有这个id时返回null
    /// </summary>
    public GameObject AddMonsterToUI(int _monsterModelId)
    {
        HKSpriteData data = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(_monsterModelId);
        if (null == data)
        {
            return null;
        }
        GameObject prefab = string.IsNullOrEmpty(data.avatarid) ? null : Resources.Load<GameObject>(MonsterResourcePath + data.avatarid);
        return null != prefab ? UnityEngine.Object.Instantiate(prefab) : new GameObject("UIMonster_" + _monsterModelId);
    }

    /// <summary>
    /// 界面里展示用的佣兵（按佣兵id取0星的佣兵模型），缩放 _scale，放在层 _layerName 上；没有这个佣兵时返回null
    /// </summary>
    public HKMercenL AddMercenObjToUI(int _mercenId, int _scale, string _layerName = "HKSpriteLayer")
    {
        return AddMercenToUI(_mercenId, _scale, _layerName, 0);
    }

    /// <summary>
    /// 界面里展示用的佣兵，带光环 _haloId（0 为无光环）；佣兵不参与战斗、不进精灵表，用 RecoverMercenl 回收
    /// </summary>
    public HKMercenL AddMercenToUI(int _mercenId, int _scale, string _layerName, int _haloId)
    {
        HKSpriteData data = DataBaseManager<HKSpriteBaseModelManager, table_monster_model>.GetInstance().GetMonsterDataById(_mercenId);
        string avatar = null != data ? data.avatarid : null;
        GameObject prefab = string.IsNullOrEmpty(avatar) ? null : Resources.Load<GameObject>(MercenResourcePath + avatar);
        GameObject go = null != prefab ? UnityEngine.Object.Instantiate(prefab) : new GameObject("UIMercen_" + _mercenId);
        HKMercenL mercen = go.GetComponent<HKMercenL>() ?? go.AddComponent<HKMercenL>();
        mercen.enabled = false;
        if (null != data)
        {
            mercen.Data = data.HKClone();
        }
        go.transform.localScale = Vector3.one * _scale;
        int layer = LayerMask.NameToLayer(_layerName);
        if (layer >= 0)
        {
            foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
            {
                t.gameObject.layer = layer;
            }
        }
        return mercen;
    }

    /// <summary>
    /// 回收界面里展示用的佣兵
    /// </summary>
    public void RecoverMercenl(HKMercenL _mercen)
    {
        if (null != _mercen)
        {
            UnityEngine.Object.Destroy(_mercen.gameObject);
        }
    }

    /// <summary>
    /// 给展示用的角色模型 _model 挂上它的精灵数据（avatarid 为 _avatarId）和展示组件 HKHeroAR
    /// </summary>
    public void BindCompoentWithMonster(HKSpriteData _data, GameObject _model, string _avatarId)
    {
        if (null == _model)
        {
            return;
        }
        HKSpriteL sprite = _model.GetComponent<HKSpriteL>();
        if (null != sprite && null != _data)
        {
            _data.avatarid = _avatarId;
            sprite.Data = _data;
        }
        HKHeroAR ar = _model.GetComponent<HKHeroAR>() ?? _model.AddComponent<HKHeroAR>();
        ar.SpriteL = sprite;
    }

    /// <summary>
    /// 切换其它玩家头顶称号的显隐
    /// </summary>
    public void ShowOrHideOtherPlayerTitle()
    {
        isOtherPlayerTitleHide = !isOtherPlayerTitleHide;
        foreach (HKPlayerL player in otherPlayers.Values)
        {
            if (null != player && null != player.ui)
            {
                player.ui.HideName(isOtherPlayerTitleHide, true);
            }
        }
    }

    /// <summary>
    /// 刷新其它玩家头顶的显示（队伍变化后，名字颜色与称号按新的关系显示）
    /// </summary>
    public void RefreshOtherSpritePower()
    {
        foreach (HKPlayerL player in otherPlayers.Values)
        {
            if (null != player && null != player.ui)
            {
                player.ui.ChangeNameColor();
                player.ui.HideName(isOtherPlayerTitleHide, true);
            }
        }
    }
}
