/*
 * Holds the client-side state for the dungeon feature as a single scene-wide MonoBehaviour: the
 * player's own dungeon layout and gold output, match and refresh counters with their diamond
 * prices, the battle, output and score rankings, and the progress of an attack on another player's
 * dungeon. Kill reports feed DungeonKillMercen, ModelKilled and DefeatEmptyRoom. DungeonKillMercen
 * and DefeatEmptyRoom record cleared rooms in m_defeatRoomModelDic. DefeatRoomNum counts those
 * rooms against m_dungeonAttackData, and DefeatDungeonRoom then checks their order, stages any
 * coin-box camera pan and claims the award through DungeonAttackGetAward. DungeonAttack must run
 * first in each attack, because it clears the per-attack state and m_sendResult before it sends
 * the request.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using CatLib;
using Object = UnityEngine.Object;
using GameHotfix.Framework.HKScript;

/// <summary>
/// 地牢数据类
/// 以及布置佣兵数据
/// </summary>
public class HKDungeonNetData : HKSingletonMonoBehaviour<HKDungeonNetData>
{

    //状态机
    public enum OperationState
    {
        /// <summary>
        /// The current interaction mode for a placed mercenary: none, viewing its info, or moving
        /// it to another cell.
        /// </summary>
        NoOperation,   //不做操作
        CheckInfo,     //查看佣兵信息
        ChangePosition,//更换佣兵位置
    }

    /// <summary>
    /// The six element states in the order listed here; no method in this class reads the list.
    /// </summary>
    public List<HKSpriteDefine.HKPlayerState> m_playerStates = new List<HKSpriteDefine.HKPlayerState>() //布置
    {
        HKSpriteDefine.HKPlayerState.Wind,//风
        HKSpriteDefine.HKPlayerState.Light,//光
        HKSpriteDefine.HKPlayerState.Ice,//冰
        HKSpriteDefine.HKPlayerState.Fire,//火
        HKSpriteDefine.HKPlayerState.Poison,//毒
        HKSpriteDefine.HKPlayerState.Thunder,//雷
    };
    
    /// <summary>
    /// Starts at NoOperation; this class only holds the value and never changes it.
    /// </summary>
    public OperationState m_operationState = OperationState.NoOperation; //状态

    /// <summary>
    /// Created lazily, so it never returns null; after ClearData sets it to null, the next read
    /// gets a fresh empty HKDungeonData.
    /// </summary>
    public HKDungeonData m_dungeonDataMyself //自己的地牢数据
    {
        get
        {
            // Because of this check, code that reads the property never needs its own null test,
            // even straight after ClearData.
            if (_m_dungeonDataMyself == null)
            {
                _m_dungeonDataMyself = new HKDungeonData();
            }
            return _m_dungeonDataMyself;
        }
        set { _m_dungeonDataMyself = value; }
    }

    /// <summary>
    /// Not lazy: DungeonAttackGetAward, DefeatDungeonRoom, IsPassRoom, DungeonKillMercen,
    /// ModelKilled and DefeatRoomNum all read it without a null check, so it must be set before an
    /// attack's kill reports arrive.
    /// </summary>
    public HKDungeonAttackData m_dungeonAttackData = null; //攻打地牢的数据

    /// <summary>
    /// Created lazily on first read, like m_dungeonDataMyself, so ClearData's null only lasts until
    /// the next access.
    /// </summary>
    public HKDungeonMatchData m_dungeonMatchData //匹配信息
    {
        get
        {
            if (_m_dungeonMatchData == null)
            {
                _m_dungeonMatchData = new HKDungeonMatchData();
            }
            return _m_dungeonMatchData;
        }
        set { _m_dungeonMatchData = value; }
    }

    /// <summary>
    /// Backing fields for the two lazy properties; assign through the properties so the
    /// null-means-recreate rule holds.
    /// </summary>
    private HKDungeonData _m_dungeonDataMyself = null;
    private HKDungeonMatchData _m_dungeonMatchData = null;

    public bool m_chekNewBattleData = false; //查看新战报情况

    /// <summary>
    /// Keyed by sort id. It holds entries for both attack and defense; entries with attackOrDefense
    /// == 1 are the defense reports that HaveNewDataOfBattleDefense compares.
    /// </summary>
    public Dictionary<int, HKDungeonBattleBaseData> m_dungeonBattleDataDic
        = new Dictionary<int, HKDungeonBattleBaseData>();//战斗排行榜西悉尼 //以及 防守战报信息

    /// <summary>
    /// The defense enemy ids seen at the last HaveNewDataOfBattleDefense call; that method replaces
    /// the whole list on every call.
    /// </summary>
    public List<int> m_battleDefenseEnemyIdList = new List<int>(); //防守方战斗排行ids

    /// <summary>
    /// Keyed by dungeon level; OutputRankOfMySelf looks up the list for the player's own level.
    /// </summary>
    public Dictionary<int, List<HKDungeonOutputSortBaseData>> m_dungeonSortDataDic
        = new Dictionary<int, List<HKDungeonOutputSortBaseData>>(); //产出排行

    public List<HKDungeonScoreBaseData> m_dungeonScoreDataList
        = new List<HKDungeonScoreBaseData>(); //积分排行

    public int m_myselfScoreRankNum = 0; //自己的积分排行

    public int m_dungeonDiamondSurpriseCount = 0; //可领取地牢惊喜钻石数量
    /// <summary>
    /// Room id to the ids of models killed in that room during the current attack. An empty list
    /// marks a room cleared with no mercenaries. DefeatRoomNum compares each list's count to the
    /// room's mercenary total.
    /// </summary>
    public Dictionary<int, List<int>> m_defeatRoomModelDic
        = new Dictionary<int, List<int>>(); //房间胜利信息缓存 room-model

    //=======================战斗服务器===================
    public bool m_attackDungeon = false; //开始攻打地牢,撤退里有设置攻打地牢标记为false,

    /// <summary>
    /// Diamond price of the next match, set by UpgradeMatchInfo; 0 when the table has no price for
    /// that count.
    /// </summary>
    public int m_matchDiamond = 0; //匹配钻石数量

    public int m_refreshMatchDiamond = 0; //刷新匹配钻石数量

    /// <summary>
    /// Starts at -1; nothing in this class assigns it.
    /// </summary>
    public int m_battleId = -1; //战斗服务器战斗id,开始战斗时updata收到 开始攻打地牢
    public int m_todayMatchNum = 0; //今日匹配次数
    public int m_todayRefreshMatchNum = 0; //今日刷新匹配次数
    public bool m_battleResult = false;

    public bool m_changeingScene = false; //还在切换场景

    public int m_battleRewardGoldCount = 0; //战胜佣兵奖励的金币数

    public int m_attackGetGoldCount = 0; //攻打佣兵获得场景内金币数

    /// <summary>
    /// Coin boxes in the attack scene, keyed by room number; DefeatDungeonRoom uses this to decide
    /// whether a cleared room needs the camera pan and drop sequence.
    /// </summary>
    public Dictionary<int, HKMonster_CoinBox> m_coinBoxDic
        = new Dictionary<int, HKMonster_CoinBox>(); //场景中产金的箱子

    /// <summary>
    /// -1 means no gift box index is chosen; ClearData restores -1.
    /// </summary>
    public int m_getDiamondSurpriseIndex = -1; //打开地牢时显示第几个礼盒

    /// <summary>
    /// Each pair holds a push type and a number; this class only declares the list.
    /// </summary>
    public List<KeyValuePair<int, int>> m_hotMessageList =
        new List<KeyValuePair<int, int>>(); //推送 type -number

    /// <summary>
    /// Once set, DungeonAttackGetAward's delayed callback never sends the award request again,
    /// until the next attack (DungeonAttack) resets it; ClearData does not.
    /// </summary>
    public bool m_sendResult = false;

    /// <summary>
    /// Trap kinds for a dungeon cell. Of these, only Coin is built by CreateTrapModelObject and
    /// counted by GetCoinBoxOutputPer.
    /// </summary>
    public enum TrapType
    {
        None, //无陷阱

        Coin, //金币箱子

        ChiLun, //电磁车轮

        DiCi, //地刺

        JiGuan, //机关门
    }

    /// <summary>
    /// 地牢中升级匹配次数
    /// </summary>
    /// <param name="_matchNum"></param>
    public void UpgradeMatchInfo(int _matchNum)
    {
        // The stored value is the count already used, so the price lookup below uses count + 1.
        // For example, _matchNum = 2 asks the table for the price of the third match.
        m_todayMatchNum = _matchNum;
        int _diamond = DataBaseManager<HKCountDiamondModelManager, table_count_diamond>.GetInstance()
            .GetDiamondById(HKBuySpConfirmUI.styleTypeDefine.Dungeon_match, (m_todayMatchNum + 1));
        // A negative value from the table is stored as 0.
        if (_diamond >= 0)
        {
            m_matchDiamond = _diamond;
        }
        else
        {
            m_matchDiamond = 0;
        }
    }

    /// <summary>
    /// 地牢中升级刷新匹配次数
    /// </summary>
    /// <param name="_matchNum"></param>
    public void UpgradeRefreshMatchInfo(int _matchNum)
    {
        // Same as UpgradeMatchInfo but for refreshes: it stores the used count and prices refresh
        // number count + 1, turning a negative price into 0.
        m_todayRefreshMatchNum = _matchNum;
        int _diamond =
            DataBaseManager<HKCountDiamondModelManager, table_count_diamond>.GetInstance()
                .GetDiamondById(HKBuySpConfirmUI.styleTypeDefine.Dungeon_refreshMatch, (m_todayRefreshMatchNum + 1));
        if (_diamond >= 0)
        {
            m_refreshMatchDiamond = _diamond;
        }
        else
        {
            m_refreshMatchDiamond = 0;
        }
    }

    /// <summary>
    /// Returns true once today's match count reaches or passes the table's daily maximum. For
    /// example, with a limit of 5, counts 5 and 6 both return true.
    /// </summary>
    public bool MaxMatch()
    {
        int _maxMatch = DataBaseManager<HKCountDiamondModelManager, table_count_diamond>.GetInstance()
            .GetDungeonMaxMatch();
        if (m_todayMatchNum >= _maxMatch)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same rule as MaxMatch, applied to the refresh count and the refresh limit.
    /// </summary>
    public bool MaxRefreshMatch()
    {
        int _maxRefreshMatch = DataBaseManager<HKCountDiamondModelManager, table_count_diamond>.GetInstance()
            .GetDungeonMaxRefreshMatch();
        if (m_todayRefreshMatchNum >= _maxRefreshMatch)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns null when the sort id is absent, because TryGetValue leaves _data at its default.
    /// </summary>
    public HKDungeonBattleBaseData GetBattleBaseDataBySortID(int _sortId)
    {
        HKDungeonBattleBaseData _data = null;
        if (m_dungeonBattleDataDic.TryGetValue(_sortId, out _data))
        {
            return _data;
        }
        return _data;
    }

    /// <summary>
    /// Linear scan over attack and defense entries alike; returns the first entry whose enemyId
    /// matches, in dictionary enumeration order, or null if none does.
    /// </summary>
    public HKDungeonBattleBaseData GetBattleBaseDataByPlayerId(int _playerId)
    {
        foreach (HKDungeonBattleBaseData _data in m_dungeonBattleDataDic.Values)
        {
            if (_data.enemyId == _playerId)
            {
                return _data;
            }
        }
        return null;
    }

    /// <summary>
    /// 判断防守战报是否有更新
    /// </summary>
    /// <returns></returns>
    public bool HaveNewDataOfBattleDefense()
    {
        // Collects the enemy ids of the current defense entries, compares them with the list
        // stored by the previous call, and then stores the new list, so a second call with no data
        // change returns false.
        bool _isNew = false;
        List<int> _tempIdList = new List<int>();
        foreach (HKDungeonBattleBaseData _data in m_dungeonBattleDataDic.Values)
        {
            if (_data.attackOrDefense == 1)
            {
                _tempIdList.Add(_data.enemyId);
            }
        }
        // A different count means new data. With equal counts, it only checks that each new id
        // appears in the stored list. So [7,5] against [5,7] reports no change, and [5,5] against
        // [5,7] also reports no change.
        if (_tempIdList.Count != m_battleDefenseEnemyIdList.Count)
        {
            _isNew = true;
        }
        else
        {
            for (int i = 0; i < _tempIdList.Count; i++)
            {
                int _id = _tempIdList[i];
                if (!m_battleDefenseEnemyIdList.Contains(_id))
                {
                    _isNew = true;
                    break;
                }
            }
        }
        // Replaced even when nothing changed, so the next comparison is always against this call's
        // snapshot.
        m_battleDefenseEnemyIdList = _tempIdList;
        return _isNew;
    }

    /// <summary>
    /// 产出排行排序
    /// </summary>
    public void OutputRankDataSort()
    {
        List<HKDungeonOutputSortBaseData> _dataList;
        // The keys are copied with ToArray before the loop. Each list is sorted in place and the
        // dictionary itself is not changed.
        foreach (int _key in m_dungeonSortDataDic.Keys.ToArray())
        {

            _dataList = m_dungeonSortDataDic[_key];
            // Ascending by toDaySort, so rank 1 comes before rank 2.
            _dataList.Sort((s1, s2) => { return s1.toDaySort.CompareTo(s2.toDaySort); });
        }
    }

    /// <summary>
    /// 获得杀人数据结构排行
    /// 自己在第几名
    /// </summary>
    /// <returns></returns>
    public int OutputRankOfMySelf()
    {
        // Only the ranking list for the player's own current dungeon level is searched.
        int _level = m_dungeonDataMyself.m_HKDungeonBaseData.m_dungeonLevel;

        if (m_dungeonSortDataDic.ContainsKey(_level))
        {
            List<HKDungeonOutputSortBaseData> _sortList = m_dungeonSortDataDic[_level];
            foreach (HKDungeonOutputSortBaseData _data in _sortList)
            {
                // Matches the hero's own id and returns that entry's toDaySort as the rank.
                if (_data.playerId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
                {
                    return _data.toDaySort;
                }
            }
        }
        // -1 means there is no list for this level or the player is not in it.
        return -1;
    }

    /// <summary>
    /// 得到攻击对象地牢信息
    /// </summary>
    /// <param name="_playerId"></param>
    /// <returns></returns>
    public HKDungeonOutputSortBaseData GetDataByPlayerId(int _playerId)
    {
        // Searches every level's list and returns the first match, so a player listed under two
        // levels resolves to whichever list is enumerated first.
        foreach (List<HKDungeonOutputSortBaseData> _dataList in m_dungeonSortDataDic.Values)
        {
            foreach (HKDungeonOutputSortBaseData _data in _dataList)
            {
                if (_data.playerId == _playerId)
                {
                    return _data;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 根据玩家Id获取积分
    /// </summary>
    public HKDungeonScoreBaseData GetScoreDataByPlayerId(int _playerId)
    {
        // Linear scan; returns null when the player has no score entry.
        HKDungeonScoreBaseData _data = null;
        for (int i = 0, length = m_dungeonScoreDataList.Count; i < length; i++)
        {
            _data = m_dungeonScoreDataList[i];
            if (_data.playerId == _playerId)
            {
                return _data;
            }
        }
        return null;
    }

    /// <summary>
    /// 陷阱中是否有产金箱子
    /// 是否显示收取金币按钮
    /// </summary>
    /// <returns></returns>
    public bool WetherShowGatherButton(int _roomId)
    {
        // Returns true as soon as any model placed in the room has gold above 0. An unknown room
        // id, or a room where all models hold 0 gold, gives false.
        Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData> _dataDic = null;
        if (m_dungeonDataMyself.m_HKDungeonModelData.m_dungeonModeDic.TryGetValue(_roomId, out _dataDic))
        {
            foreach (HKDungeonModelBaseData _data in _dataDic.Values)
            {
                if (_data.m_gold > 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 创建一个佣兵模型物体
    /// </summary>
    /// <param name="_modelId"></param>
    /// <returns></returns>
    public GameObject CreateMercenModelObject(int _modelId)
    {
        // The model id is used as the sort id, and the spell model row is requested at level 1.
        int _sortId = _modelId;
        GameObject _monsterObj = null;
        table_mercen_model _modelData = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance()
            .GetMercenSpellModel(_sortId, 1);
        if(_modelData != null)
        {
            // Loaded from the prefab bundle under the monster path and scaled to 1.5 times. When
            // no row is found, nothing is loaded and null is returned.
            _monsterObj = HKResLoad.GetInstance().Load(_modelData.avatarid, true, AssetBundleType.Prefab, "HKSprite/HKMonster") as GameObject;
            _monsterObj.transform.localScale = Vector3.one * 1.5f;
        }

        if (_monsterObj != null)
        {
            Animator _animator = _monsterObj.GetComponent<Animator>();
            if (_animator != null)
            {
                // With root motion off, the animations play without moving the object, so the
                // model stays where the caller places it.
                _animator.applyRootMotion = false;
            }
        }
        return _monsterObj;
    }

    /// <summary>
    /// 创建陷阱模型
    /// </summary>
    /// <param name="_trapType"></param>
    /// <returns></returns>
    public GameObject CreateTrapModelObject(TrapType _trapType)
    {
        // Only Coin produces an object; every other trap type returns null.
        GameObject _monsterObj = null;
        TrapType _type = _trapType;
        switch (_type) //输出 ===《根据类型》取得怪物模型并设置动画状态
        {
            case TrapType.Coin: //金币箱子
                {
                    // Spawns the coin box as a scene item with fixed id 4010 at the origin, then
                    // scales it by 2 and turns it 135 degrees about Y.
                    HKMonster_CoinBox _box = (HKMonster_CoinBox)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddSceneItemEnterMap(4010, Vector3.zero, Quaternion.identity, SpriteLoadType.ScnenItem);
                    _monsterObj = _box.gameObject;
                    _box.transform.localScale = new Vector3(2,2,2);
                    _box.transform.localEulerAngles = new Vector3(0, 135, 0);
                }
                break;
            default:
                break;
        }
        // Root motion is turned off for the same reason as in CreateMercenModelObject.
        if (_monsterObj != null)
        {
            Animator _animator = _monsterObj.GetComponent<Animator>();
            if (_animator != null)
            {
                _animator.applyRootMotion = false;
            }
        }
        return _monsterObj;
    }

    /// <summary>
    /// 攻打地牢
    /// </summary>
    public void DungeonAttack(int _enemyId, int _attackType)
    {
        // Resets every per-attack value before the request so that results, kills, gold and coin
        // boxes from a previous attack cannot carry over. m_attackDungeon is not set here.
        m_battleResult = false;//战斗结果
        m_chekNewBattleData = false;//检查新战斗数据
        m_defeatRoomModelDic.Clear();//佣兵杀死记录
        m_attackGetGoldCount = 0;
        m_battleRewardGoldCount = 0; 
        m_coinBoxDic.Clear();//场景金币箱子
        // Clearing this flag is what lets DungeonAttackGetAward send its award request once for
        // this attack.
        m_sendResult = false;

        HKRequestManager.getInstance().DungeonAttack(_enemyId, _attackType); //攻打地牢 
    }

    /// <summary>
    /// 领取攻打地牢奖励
    /// 是否通过了所有房间
    /// </summary>
    public bool DungeonAttackGetAward()
    {
        // Outside the dungeon scene it returns false at once, without a table lookup or a request.
        string sceneName = HKToolsUtil.GetCurrentSceneNameByRuntime();
        if (sceneName != "HKScene_Dungeon")
        {
            return false;
        }
        table_dungeon_model _tableData = DataBaseManager<HKDungeonModelManager, table_dungeon_model>.GetInstance()
            .GetDungeOnModelByLevel(m_dungeonAttackData.m_dungeonLevel);
        // The attack counts as won only when the number of cleared rooms equals the level's
        // open_room_count. For example, 3 of 4 rooms gives result 0 and a return value of false.
        int _tempRoomNum = DefeatRoomNum();
        int tempBattleResult = 0; //返回，是否战胜
        if (_tableData != null)
        {
            // If no table row exists for the level, the result stays 0 and no award request is
            // scheduled.
            if (_tempRoomNum == _tableData.open_room_count)
            {
                tempBattleResult = 1;
            }
            else
            {
                tempBattleResult = 0;
            }

            // The request is sent one second later. The flag lets only the first scheduled
            // callback per attack send it, even when DefeatDungeonRoom's direct and delayed paths
            // both reach this method.
            vp_Timer.In(1, () => {
                //发送请求房间通关奖励
                if (!m_sendResult)
                {
                    HKRequestManager.getInstance().DungeonAttackAward(tempBattleResult);
                }
                // Set after the check whatever happened, so every later callback in the same
                // attack skips the request.
                m_sendResult = true;
            });
        }

        // The return value mirrors tempBattleResult: true only when every open room was cleared.
        bool goOn = false;
        if (tempBattleResult == 1)
        {
            goOn = true;
        }
        else
        {
            goOn = false;
        }
        return goOn;
    }


    /// <summary>
    /// 通过空房间
    /// </summary>
    /// <param name="_roomId"></param>
    public void DefeatEmptyRoom(int _roomId)
    {
        // Ignored unless an attack is in progress.
        if (!m_attackDungeon)
        {
            return;
        }
        // An empty list marks the room as cleared with zero kills. Dictionary.Add throws if the
        // same room is reported twice in one attack.
        m_defeatRoomModelDic.Add(_roomId, new List<int>());
        DefeatDungeonRoom(_roomId);
    }

    /// <summary>
    /// 战胜地牢房间
    /// 发送 杀死整个出兵框中的所有怪
    /// </summary>
    /// <returns></returns>
    void DefeatDungeonRoom(int _roomId)
    {
        // Called only after a room's record has just become complete, either from DefeatEmptyRoom
        // or from DungeonKillMercen when the kill count reaches the room total.
        int _roomNum = _roomId;
        string sceneName = HKToolsUtil.GetCurrentSceneNameByRuntime();
        if (sceneName != "HKScene_Dungeon")
        {
            return;
        }
        table_dungeon_model _tableData = DataBaseManager<HKDungeonModelManager, table_dungeon_model>.GetInstance()
            .GetDungeOnModelByLevel(m_dungeonAttackData.m_dungeonLevel);
        // If more rooms are cleared than the level opens, the method logs and stops, so no reward,
        // camera pan or guide runs.
        if (_tableData != null)
        {
            //打完了房间数大于地牢可以打的最大房间数
            if (DefeatRoomNum() > _tableData.open_room_count)
            {
                HKDebug.LogMagenta("战胜佣兵波数大于玩家能够布置波数，作弊。。。");
                return;
            }
        }
        // Keys are read in the dictionary's enumeration order, and the room just completed must be
        // the last one. Otherwise the method logs and stops.
        int[] _defeatRoomArr = m_defeatRoomModelDic.Keys.ToArray();
        if (DefeatRoomNum() > 0 && _defeatRoomArr.Last() != _roomNum)
        {
            HKDebug.LogMagenta("不按顺序战胜佣兵波数，作弊");
            return;
        }
        HKMonster_CoinBox _tempCoinBox;
        // A room holding a coin box gets a staged sequence. The progress window closes, and the
        // camera pans to the box after 2 s and returns later. At 2.5 s the box drops and its kill
        // is sent to the server. At 3.5 s event 1106 is broadcast, and the award is claimed if all
        // rooms are cleared.
        if (m_coinBoxDic.TryGetValue(_roomNum, out _tempCoinBox))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                .CloseWindow(HKUIDefine.WindowType.DungeonAttackProgressWindow, true);
            HKDungeonModelBaseData _tempModelBaseData =
                m_dungeonAttackData.m_dungeonModelData.GetModelBaseDataByTrapType(_roomNum,
                    HKDungeonNetData.TrapType.Coin);
            // Called with the dictionary value for the same key that TryGetValue just found, so it
            // is the same box as _tempCoinBox.
            CameraSmoothFollow(m_coinBoxDic[_roomNum].gameObject);
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(2.5f, () =>
            {
                _tempCoinBox.PlayDrop();
                HKRequestManager.getInstance()
                    .DungeonKillModel(_tempModelBaseData.m_modelType, _tempModelBaseData.m_modelId);
            });
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(3.5f, () =>
            {
                HKEventSystem.getInstance().broadcastEvent(1106, null);
                // DefeatRoomNum is checked again when the delayed step runs rather than reusing
                // the earlier count.
                if (DefeatRoomNum() == _tableData.open_room_count)
                {
                    DungeonAttackGetAward();
                }
            });
        }

        HKDebug.LogBlue("战胜佣兵第" + _roomId + " 佣兵 ");
        // Compared with the level's open room count. Equal means the whole dungeon has been
        // beaten; anything else falls through to the guide trigger.
        if (DefeatRoomNum() == _tableData.open_room_count) //战胜佣兵的波数等于地牢开启的总房间数
        { //战胜波数 == 房间数，即战胜地牢
            // For a coin-box room the claim is left to the 3.5 s callback above, so it runs after
            // the drop and kill request.
            if (!m_coinBoxDic.ContainsKey(_roomNum)) DungeonAttackGetAward(); // a coin box's room claims it once the box dropped
        }
        else
        {
            // Rooms 1 to 4 map to guide values 24 to 27. Any other room id leaves 0, and no guide
            // is triggered.
            int _guide = 0;
            switch (_roomId) //输出
            {
                case 1: _guide = 24; break;
                case 2: _guide = 25; break;
                case 3: _guide = 26; break;
                case 4: _guide = 27; break;
            }
            if (_guide != 0)
            {
                HKGuanQiaPlay.LordTrap(_guide);
            }
        }
    }


    /// <summary>
    /// 判断是否通过了所有房间
    /// </summary>
    /// <returns></returns>
    public bool IsPassRoom()
    {
        // Same win test as DungeonAttackGetAward, without the scene check or the award request;
        // false when no table row exists.
        int _roomNum = DefeatRoomNum();
        table_dungeon_model _tableData = DataBaseManager<HKDungeonModelManager, table_dungeon_model>.GetInstance()
            .GetDungeOnModelByLevel(m_dungeonAttackData.m_dungeonLevel);
        if (_tableData != null && _roomNum == _tableData.open_room_count)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// 杀死自己的佣兵
    /// </summary>
    public void DungeonKillMercen(int _modelId)
    {
        // Mercenaries are looked up with model type 0. An id not found in the attack data is
        // logged and ignored, so nothing is sent or recorded. When it is found, the kill request
        // goes to the server first and the local record is updated after.
        HKDungeonModelBaseData _tempData = m_dungeonAttackData.m_dungeonModelData.GetModelBaseData(0, _modelId);
        if (_tempData == null)
        {
            HKDebug.LogOrange("佣兵缓存中没有找到此数据 佣兵服务器id = " + _modelId);
            return;
        }
        //发送
        HKRequestManager.getInstance()
            .DungeonKillModel(0, _modelId);
        HKDebug.Log("佣兵被杀死 id = " + _tempData.m_modelId + " 房间号 " + _tempData.m_roomId + " 坐标 " + _tempData.m_indexH +
                    "" + _tempData.m_indexV);
        //发送
        List<int> _tempModelList;
        // Adds the kill to the room's list, creating the list on the room's first kill.
        if (m_defeatRoomModelDic.TryGetValue(_tempData.m_roomId, out _tempModelList))
        {
            _tempModelList.Add(_tempData.m_modelId);
        }
        else
        {
            _tempModelList = new List<int>();
            _tempModelList.Add(_tempData.m_modelId);
            m_defeatRoomModelDic.Add(_tempData.m_roomId, _tempModelList);
        }
        // The room's total counts only type-0 models, which is the same count DefeatRoomNum uses.
        int _allModelNum = m_dungeonAttackData.m_dungeonModelData.GetModelNumByRoomId(_tempData.m_roomId, 0); //当前房间的怪物数量
        //如果当前房间杀死的怪物数量等于 该房间怪物总数
        if (_tempModelList.Count == _allModelNum)
        {
            // Runs only when the count becomes exactly equal. A room whose list grows past its
            // total does not trigger DefeatDungeonRoom again.
            DefeatDungeonRoom(_tempData.m_roomId);
        }
    }

    public void ModelKilled(int _modelType, int _modelId, int _goldNum)
    {
        // Marks the model killed and adds the gold it gave. Unlike DungeonKillMercen, it does not
        // touch m_defeatRoomModelDic or room completion.
        HKDungeonModelBaseData _tempData = m_dungeonAttackData.m_dungeonModelData.GetModelBaseData(_modelType, _modelId);
        if (_tempData == null)
        {
            HKDebug.Log("被杀死的佣兵信息不对 " + _modelType + " " + _modelId);
            return;
        }
        _tempData.m_killed = true;
        m_attackGetGoldCount += _goldNum;
    }

    /// <summary>
    /// 计算佣兵产金数量
    /// </summary>
    /// <returns></returns>
    public int[] GetCoinBoxOutputPer()
    {
        // The result holds three values: index 0 is the summed per-box output for boxes still
        // under their cap, times 4; index 1 is the gold currently stored; index 2 is the summed
        // caps.
        int[] _goldArr = new int[3];
        int _coinMax = 0;
        int _goldCount = 0;
        int _maxOutput = 0;
        table_dungeon_model _dungeonModelTableData =
            DataBaseManager<HKDungeonModelManager, table_dungeon_model>.GetInstance()
                .GetDungeOnModelByLevel(m_dungeonDataMyself.m_HKDungeonBaseData.m_dungeonLevel);
        // Uses the player's own dungeon and the table row for its current level; each coin box has
        // the same output and cap from that row.
        foreach (Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData> _dataDic in m_dungeonDataMyself
            .m_HKDungeonModelData.m_dungeonModeDic.Values)
        {
            foreach (HKDungeonModelBaseData _data in _dataDic.Values)
            {
                // Only coin-box traps count: model type 1 with trap type Coin.
                if (_data.m_modelType == 1 && _data.m_trapType == HKDungeonNetData.TrapType.Coin)
                {
                    _goldCount += _data.m_gold;
                    _maxOutput += _dungeonModelTableData.trap1_output_max;
                    // A full box still adds to the stored gold and the cap but adds no output. For
                    // example, with output 10 and cap 100, boxes holding 100 and 30 give [40, 130,
                    // 200].
                    if (_data.m_gold >= _dungeonModelTableData.trap1_output_max)
                    {
                        continue;
                    }
                    _coinMax += _dungeonModelTableData.trap1_output;
                }
            }
        }
        _goldArr[0] = _coinMax * 4; //每小时产金数量
        _goldArr[1] = _goldCount; //累计产金数量
        _goldArr[2] = _maxOutput; //累计产金数量上限
        return _goldArr;
    }

    /// <summary>
    /// 计算佣兵产金数量
    /// </summary>
    /// <returns></returns>
    public int[] GetMercenOutputPer()
    {
        // Same three values as GetCoinBoxOutputPer, but for type-0 mercenaries. Each mercenary's
        // output and cap come from the output table row for its PowerValue.
        int[] _goldArr = new int[3];
        int _coinMax = 0;
        int _goldCount = 0;
        int _maxOutput = 0;
        foreach (Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData> _dataDic in m_dungeonDataMyself
            .m_HKDungeonModelData.m_dungeonModeDic.Values)
        {
            foreach (HKDungeonModelBaseData _data in _dataDic.Values)
            {
                // A mercenary with no base data or no output row adds nothing, not even its stored
                // gold.
                if (_data.m_modelType == 0)
                {
                    HKMercenBaseData _mercenData =
                        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(_data.m_modelId);
                    if (_mercenData != null)
                    {
                        table_dungeon_mercen_output _moneyTableData =
                            DataBaseManager<HKDungeonMercenOutputModelManager, table_dungeon_mercen_output>.GetInstance()
                                .GetOutput(_mercenData.PowerValue);
                        if (_moneyTableData != null)
                        {
                            _goldCount += _data.m_gold;
                            _maxOutput += _moneyTableData.output1_max;
                            // A mercenary at or above its cap still adds gold and cap but no
                            // output, matching the coin box rule.
                            if (_data.m_gold >= _moneyTableData.output1_max)
                            {
                                continue;
                            }
                            _coinMax += _moneyTableData.output1;
                        }
                    }
                }
            }
        }
        _goldArr[0] = _coinMax * 4; //每小时产金数量
        _goldArr[1] = _goldCount; //累计产金数量
        _goldArr[2] = _maxOutput; //累计产金数量上限
        return _goldArr;
    }

    /// <summary>
    /// Returns the ids of all type-0 models placed in the player's own dungeon, room after room, in
    /// dictionary order; an empty dungeon gives an empty list.
    /// </summary>
    public List<int> MercenInDungeon()
    {
        List<int> _idList = new List<int>();
        foreach (Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData> _dataDic in m_dungeonDataMyself
            .m_HKDungeonModelData.m_dungeonModeDic.Values)
        {
            foreach (HKDungeonModelBaseData _data in _dataDic.Values)
            {
                if (_data.m_modelType == 0)
                {
                    _idList.Add(_data.m_modelId);
                }
            }
        }
        return _idList;
    }

    public int DefeatRoomNum()
    {
        // Counts the rooms in the attacked dungeon whose recorded kill list is as long as their
        // type-0 model count. Rooms with no entry in m_defeatRoomModelDic never count.
        int[] _idArr = m_dungeonAttackData.m_dungeonModelData.m_dungeonModeDic.Keys.ToArray();
        int _allNum;
        int _tempNum = 0;
        int _defeatNum = 0;
        for (int i = 0; i < _idArr.Length; i++)
        {
            _allNum = m_dungeonAttackData.m_dungeonModelData.GetModelNumByRoomId(_idArr[i], 0); //当前房间的怪物数量
            // An empty list from DefeatEmptyRoom counts as cleared only when that room's type-0
            // count is 0.
            if (m_defeatRoomModelDic.ContainsKey(_idArr[i]))
            {
                _tempNum = m_defeatRoomModelDic[_idArr[i]].Count;
                if (_allNum == _tempNum)
                {
                    _defeatNum++;
                }
            }
        }
        return _defeatNum;
    }

    /// <summary>
    /// 摄像机平滑移动
    /// </summary>
    /// <param name="_targetObject"></param>
    public void CameraSmoothFollow(GameObject _targetObject)
    {
        // Pans the main camera to look at the target, holds, and pans back. The player UI is
        // hidden behind the plot dialog until the return tween ends.
        Vector3 _currentCameraPosition = Vector3.zero;
        Vector3 _toPosition = Vector3.zero;
        GameObject _existingTarget = _targetObject;
        if (_existingTarget == null)
        {
            HKDebug.Error("摄像机要看的目标没了，请检查配置。");
            return;
        }

        Camera _camera = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera();

        if (_camera == null)
        {
            HKDebug.Error("错误，找不到主摄像机。");
            return;
        }

        // Removes any leftover TweenTransform first so that only the tween added below drives the
        // camera.
        TweenTransform tempTweenTransform = _camera.GetComponent<TweenTransform>();
        if (tempTweenTransform != null)
        {
            GameObject.Destroy(tempTweenTransform);
        }

        tempTweenTransform = null;

        // A helper object that marks where the camera should end up.
        GameObject _tempTarget = new GameObject(" Create by Trigger_O_MoveCamera.cs");

        // Camera following is switched off for the whole pan and switched back on in the finish
        // callback.
        HKSmoothFollow _smooth = _camera.GetComponent<HKSmoothFollow>();
        _smooth.enabled = false;

        // The camera's current offset from its follow target is applied to the new target, so the
        // camera frames the box the same way it framed the player.
        Vector3 _tempDiffPosition = _camera.transform.position - _smooth.target.transform.position;

        _tempTarget.transform.position = _existingTarget.transform.position;
        _tempTarget.transform.eulerAngles = _camera.transform.eulerAngles;

        // The helper takes the target's position plus that offset, and the camera's current
        // rotation, so the pan moves the camera without turning it.
        _tempTarget.transform.position = _tempTarget.transform.position + _tempDiffPosition;

        // The plot dialog is opened before the pan and closed in the return tween's finish
        // callback.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
            .OpenWindow(HKUIDefine.WindowType.PlotDialogWindow, false);

        tempTweenTransform = _camera.gameObject.AddComponent<TweenTransform>();
        tempTweenTransform.style = UITweener.Style.Once;
        // The start and end positions are read here, before either tween plays, and the return
        // tween uses them reversed.
        tempTweenTransform.from = _camera.transform;
        tempTweenTransform.to = _tempTarget.transform;
        _currentCameraPosition = tempTweenTransform.from.position;
        _toPosition = tempTweenTransform.to.position;

        // The outgoing pan starts after 2 s and lasts 0.5 s.
        tempTweenTransform.delay = 2.0f;
        tempTweenTransform.duration = 0.5f;
        tempTweenTransform.PlayForward();


        // The return tween goes from the target position back to the saved start position.
        TweenPosition tempTweenPosition = _camera.gameObject.AddComponent<TweenPosition>();
        tempTweenPosition.from = _toPosition;
        tempTweenPosition.to = _currentCameraPosition;
        // The delay is 2 + 0.5 + 2 = 4.5 s, so the camera holds on the target for 2 s before
        // returning.
        tempTweenPosition.delay = tempTweenTransform.delay + tempTweenTransform.duration + 2.0f;
        tempTweenPosition.duration = 0.5f;
        tempTweenPosition.PlayForward();

        // When the return ends, the attack UI windows reopen, the plot dialog closes, following
        // resumes and the TweenPosition is removed. The final true argument registers the callback
        // as one-shot.
        EventDelegate.Add(tempTweenPosition.onFinished,
            () =>
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                    .OpenWindow(HKUIDefine.WindowType.DungeonAttackProgressWindow, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                    .OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton, false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                    .CloseWindow(HKUIDefine.WindowType.PlotDialogWindow, true);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.NGUIJoystick, false);
                _smooth.enabled = true;
                GameObject.Destroy(_camera.gameObject.GetComponent<TweenPosition>());
                tempTweenPosition = null;
            }, true);
    }

    /// <summary>
    /// 是否可以收取全部佣兵产的金币
    /// </summary>
    /// <returns></returns>
    public bool CanGatherAllRoom()
    {
        // Returns true as soon as any placed mercenary's stored gold has reached its cap from the
        // output table; mercenaries with no data or no table row are skipped.
        foreach (Dictionary<KeyValuePair<int, int>, HKDungeonModelBaseData> _dataDic in m_dungeonDataMyself
            .m_HKDungeonModelData.m_dungeonModeDic.Values)
        {
            foreach (HKDungeonModelBaseData _data in _dataDic.Values)
            {
                if (_data.m_modelType == 0)
                {
                    HKMercenBaseData _mercenData =
                        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(_data.m_modelId);
                    if (_mercenData != null)
                    {
                        table_dungeon_mercen_output _moneyTableData =
                            DataBaseManager<HKDungeonMercenOutputModelManager, table_dungeon_mercen_output>.GetInstance()
                                .GetOutput(_mercenData.PowerValue);
                        if (_moneyTableData != null)
                        {
                            if (_data.m_gold >= _moneyTableData.output1_max)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 是否可以升级
    /// </summary>
    /// <returns></returns>
    public bool CanUpgrade()
    {
        // At the table's maximum level it returns false before any lookup.
        int _tempLevel = m_dungeonDataMyself.m_HKDungeonBaseData.m_dungeonLevel;
        int _maxLevel = DataBaseManager<HKDungeonModelManager, table_dungeon_model>.GetInstance().MaxDungeonLevel();
        //最大等级直接返回false,不是播放全屏特效 左边特效也不要播放，以及可升级面板的隐藏
        if (_tempLevel == _maxLevel)
        {
            return false;
        }
        // If the next level's row is missing, it returns false.
        table_dungeon_model _tempData =
            DataBaseManager<HKDungeonModelManager, table_dungeon_model>.GetInstance()
                .GetDungeOnModelByLevel(_tempLevel + 1);
        if (_tempData == null)
        {
            return false;
        }
        int _reqLevel = _tempData.study_level;
        int _heroLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
        int _reqGather = _tempData.study_gather_mondy;
        long _coinCount = m_dungeonDataMyself.m_HKDungeonBaseData.m_coinCount;
        int _reqMondy = _tempData.study_mondy;
        int _heroMondy = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
        // All three requirements must be met. For example, a hero at level 20 with a required
        // level of 25 gives false even when both gold amounts are enough.
        if (_heroLevel < _reqLevel || _coinCount < _reqGather || _heroMondy < _reqMondy)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 佣兵布置
    /// </summary>
    public void PutMercenInDungeon(int _mercenId)
    {
        //默认当前阵法2情况下， (2,2)~(6,6)是否空
        for (int _indexH = 2; _indexH < 7; _indexH++)
        {
            // Scans rows 2 to 6 and, within each row, columns 2 to 6. It sends a deploy request
            // for the first free cell and returns; if no cell is free, nothing is sent.
            for (int _indexV = 2; _indexV < 7; _indexV++)
            {
                // Checks the cell for a mercenary with no trap type. The deploy request below uses
                // the same first argument, 1.
                bool _CanDeployMercen = m_dungeonDataMyself.m_HKDungeonModelData.CanDeployModelObjectInCell(1, _indexH,
                    _indexV,
                    HKDungeonNetData.TrapType.None);
                if (_CanDeployMercen)
                {
                    HKMyDebug.getInstance().log("佣兵布置 id = " + _mercenId + " " + _indexH + " " + _indexV);
                    HKRequestManager.getInstance().DungeonDeploy(1, 0, _mercenId, _indexH, _indexV);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Resets the player's dungeon data, rankings and daily match state. It does not reset
    /// m_todayRefreshMatchNum, m_attackDungeon, m_battleId, the per-attack kill, coin-box and gold
    /// fields, or m_sendResult.
    /// </summary>
    public void ClearData()
    {
        // Assigning null to the lazy properties means the next read creates empty objects rather
        // than returning null.
        m_dungeonDataMyself = null;
        m_dungeonAttackData = null;
        m_dungeonMatchData = null;
        m_matchDiamond = 0;
        m_refreshMatchDiamond = 0;
        m_todayMatchNum = 0;
        m_changeingScene = false;
        m_battleResult = false;
        m_getDiamondSurpriseIndex = -1;
        m_dungeonDiamondSurpriseCount = 0;
        m_myselfScoreRankNum = 0;
        m_dungeonSortDataDic.Clear();
        m_dungeonBattleDataDic.Clear();
        m_battleDefenseEnemyIdList.Clear();
        m_dungeonScoreDataList.Clear();
    }

}
