/*
 * Builds the dungeon requests: unlocking and upgrading, capturing, placing, moving and removing
 * models, collecting rooms, crystal items, diamond purchase, attacks and rankings. Every method
 * follows one pattern: create a bean for the protocol code, write that code again as the first
 * field, append arguments in order, then call send. The order and width of each add call define
 * the payload. Ids and indices are narrowed to a byte or a short where the message carries them
 * that way, so values outside those ranges are truncated by the cast.
 */
using UnityEngine;

using XLua;
using VelbeLio;

public partial class HKRequestManager : IHKRequestManager
{
    /// <summary>
    ///请求开放城堡
    /// </summary>
    public void DungeonUnlock()
    {
        HKMessageBean msg = HKMessageBean.Instance(101221);
        msg.add(101221);
        send(msg);
    }

    /// <summary>
    ///请求强化城堡
    /// </summary>
    public void DungeonUpgrade()
    {
        HKMessageBean msg = HKMessageBean.Instance(101222);
        msg.add(101222);
        send(msg);
    }

    /// <summary>
    ///请求捕获模型
    /// </summary>
    public void DungeonGatherByModel(int _modelType, int _modelId)
    {
        HKMessageBean msg = HKMessageBean.Instance(101223);
        msg.add(101223);
        // The model type is narrowed to a byte while the model id stays a full int;
        // DungeonRemoveModel and DungeonKillModel use the same two-field layout.
        msg.add((byte)_modelType);
        msg.add(_modelId);
        send(msg);
    }

    /// <summary>
    ///请求放置模型-新手
    /// </summary>
    /// <param name="_roomId"></param>
    public void DungeonDeploy(int _roomId, int _modelType, int _modelId, int _indexH, int _indexV)
    {
        HKMessageBean msg = HKMessageBean.Instance(101237);
        msg.add(101237);
        // The layout is type, room, then both grid indices as shorts, then the id; the room byte
        // sits between type and indices, which DungeonMoveModel does not have.
        msg.add((byte)_modelType);
        msg.add((byte)_roomId);
        msg.add((short)_indexH);
        msg.add((short)_indexV);
        // The width of the trailing model id depends on the type: type 0 writes it as an int, type
        // 1 as a single byte, and any other type writes no id at all. For example, type 1 with id
        // 7 ends the payload with the byte 7.
        if (_modelType == 0)
        {
            msg.add(_modelId);
        }
        else if (_modelType == 1)
        {
            msg.add((byte)_modelId);
        }
        send(msg);
    }

    /// <summary>
    ///请求收取单筑物
    /// </summary>
    /// <param name="_roomId"></param>
    public void DungeonGatherByRoomId(int _roomId)
    {
        HKMessageBean msg = HKMessageBean.Instance(101240);
        msg.add(101240);
        msg.add((byte)_roomId);
        send(msg);
    }

    /// <summary>
    ///请求收取全部建筑
    /// </summary>
    public void DungeonGatherAllOfRoom()
    {
        HKMessageBean msg = HKMessageBean.Instance(101241);
        msg.add(101241);
        send(msg);
    }

    /// <summary>
    ///请求匹配敌人(暂时不用)
    /// </summary>
    /// <param name="_enemyId"></param>
    public void DungeonMessage(int _enemyId, int _id, int _messageId)
    {
        HKMessageBean msg = HKMessageBean.Instance(101242);
        msg.add(101242);
        msg.add(_enemyId);
        msg.add(_id);
        // The enemy id and the second id go out as ints; only the message id is narrowed to a
        // byte.
        msg.add((byte)_messageId);
        send(msg);
    }

    /// <summary>
    ///请求获取排行榜
    /// </summary>
    public void DungeonScoreList()
    {
        HKMessageBean msg = HKMessageBean.Instance(101244);
        msg.add(101244);
        send(msg);
    }

    /// <summary>
    /// 请求钻石惊喜
    /// </summary>
    public void DungeonDiamondSurprise()
    {
        HKMessageBean msg = HKMessageBean.Instance(101245);
        msg.add(101245);
        send(msg);
    }

    /// <summary>
    /// 请求使用加速水晶
    /// </summary>
    public void DungeonUseAddSpeed()
    {
        HKMessageBean msg = HKMessageBean.Instance(101254);
        msg.add(101254);
        send(msg);
    }

    /// <summary>
    /// 请求追加道具到期时间(登录时)
    /// </summary>
    public void DungeonItemSurplusTime()
    {
        HKMessageBean msg = HKMessageBean.Instance(101256);
        msg.add(101256);
        send(msg);
    }

    /// <summary>
    /// 请求使用全采集水晶
    /// </summary>
    public void DungeonUseAutoGet()
    {
        HKMessageBean msg = HKMessageBean.Instance(101255);
        msg.add(101255);
        send(msg);
    }

    // 请求购买钻石
    public void reqDiamondBuy(byte type, int _num = 1, int _activityId = 0)
    {
        HKMessageBean msg = HKMessageBean.Instance(100606);
        msg.add(100606);
        msg.add(type);
        // The count is sent as one byte, so it must lie in 0 to 255.
        msg.add((byte)_num);
        // The activity id is appended only when it is positive, so the default of 0 sends a
        // shorter message with just the type and the count.
        if (_activityId > 0 )
        {
            msg.add(_activityId);
        }
        send(msg);
    }

    /// <summary>
    ///请求摆放移除
    /// </summary>
    /// <param name="_modelType"></param>
    public void DungeonRemoveModel(int _modelType, int _modelId)
    {
        HKMessageBean msg = HKMessageBean.Instance(101238);
        msg.add(101238);
        msg.add((byte)_modelType);
        msg.add(_modelId);
        send(msg);
    }

    /// <summary>
    ///请求移动
    /// </summary>
    /// <param name="_modelType"></param>
    /// <param name="_modelId"></param>
    public void DungeonMoveModel(int _modelType, int _modelId, int _indexH, int _indexV)
    {
        HKDebug.LogMagenta("提交移动：现 = " + _indexH + "" + _indexV);
        HKMessageBean msg = HKMessageBean.Instance(101229);
        msg.add(101229);
        msg.add((byte)_modelType);
        // The coordinates come before the id here, so the layout is type, horizontal, vertical,
        // id; reordering these add calls changes the payload layout.
        msg.add((short)_indexH);
        msg.add((short)_indexV);
        msg.add(_modelId);
        send(msg);
    }


    #region === 进攻 ===
    /// <summary>
    ///请求进攻 - 指定目标
    /// </summary>
    /// <param name="_playerId"></param>
    public void DungeonAttack(int _playerId, int _attackType)
    {
        HKMessageBean msg = HKMessageBean.Instance(101225);
        msg.add(101225);
        msg.add(_playerId);
        msg.add((byte)_attackType);
        send(msg);
    }

    /// <summary>
    ///请求匹配敌人
    /// </summary>
    /// <param name="_mathType"></param>
    public void DungeonMatchEnemy(int _mathType)
    {
        HKMessageBean msg = HKMessageBean.Instance(101228);
        msg.add(101228);
        // The match type is the only payload and is narrowed to a byte.
        msg.add((byte)_mathType);
        send(msg);
    }

    /// <summary>
    ///请求消灭模型
    /// </summary>
    public void DungeonKillModel(int _modelType, int _modelId)
    {
        HKMessageBean msg = HKMessageBean.Instance(101227);
        msg.add(101227);
        msg.add((byte)_modelType);
        msg.add(_modelId);
        send(msg);
    }

    /// <summary>
    ///请求进攻奖励
    /// </summary>
    public void DungeonAttackAward(int _battleResult)
    {
        HKMessageBean msg = HKMessageBean.Instance(101226);
        msg.add(101226);
        // Only the battle result follows the code, narrowed to a single byte.
        msg.add((byte)_battleResult);
        send(msg);
    }

    /// <summary>
    ///请求上阵佣兵状态
    /// </summary>
    public void DungeonBattleData()
    {
        HKMessageBean msg = HKMessageBean.Instance(101230);
        msg.add(101230);
        send(msg);
    }
    #endregion


    #region ===== 10结界 ====
    /// <summary>
    /// 出征排行 - 进攻界面
    /// </summary>
    /// <param name="_dungeonLevel"></param>
    public void DungeonOutputSort(int _dungeonLevel)
    {
        HKMessageBean msg = HKMessageBean.Instance(101231);
        msg.add(101231);
        msg.add((byte)_dungeonLevel);
        send(msg);
    }

    /// <summary>
    /// 搜索玩家
    /// </summary>
    /// <param name="_playerName"></param>
    public void DungeonSreachByPlayerName(string _playerName)
    {
        HKMessageBean msg = HKMessageBean.Instance(101235);
        msg.add(101235);
        // The name is written as a string field and is not trimmed or checked for empty here,
        // unlike in SendCDK.
        msg.add(_playerName);
        send(msg);
    }
    #endregion
}
