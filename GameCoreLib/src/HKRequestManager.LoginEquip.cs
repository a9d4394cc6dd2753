/*
 * Builds and sends the client's requests for login, characters, scenes, instance entry, items,
 * equipment positions and rankings. Each method creates a message bean for one command, writes the
 * id again as its first field, appends its arguments in a fixed order, then hands the bean to
 * send. The wire layout follows only the order and the C# types of the add calls, so changing a
 * parameter from byte to int changes the bytes sent. In this file, only login opens a connection,
 * and only instance entry is held back by connection state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using VelbeLio;

/// <summary>
/// Login, role, scene, task, item, equipment-position and ranking requests. Each is built like
/// its neighbours: the message for the command id, the id again as the first field, the
/// arguments in the order the caller gives them, then send. The ids are in HKMSGCODEDEFINE (all
/// guesses, see there).
/// </summary>
public partial class HKRequestManager : IHKRequestManager
{
    #region ===============登录/角色
    // 账号登录: the session to the configured game server opens first (nothing is connected before the login)
    public void reqLoginAccount(string _account, string _password)
    {
        // The connect call comes before the bean is built and sent, so the login message goes out
        // on the session just opened; the address and port are read from HKNetReconnection's
        // static ServerIP and ServerPort.
        HKNetManager.GetInstance().ConnectServer(HKNetReconnection.ServerIP, HKNetReconnection.ServerPort);
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKLOGIN_100001_REQ_LOGIN_ACCOUNT);
        _send.add(HKMSGCODEDEFINE.HKLOGIN_100001_REQ_LOGIN_ACCOUNT);
        // The account is written before the password, both as strings; the password goes out as
        // given, with no hashing in this method.
        _send.add(_account);
        _send.add(_password);
        send(_send);
    }

    // 创建角色: name, occupation, sex
    public void reqCreateRole(string _name, byte _occupation, byte _sex)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKLOGIN_100004_REQ_CREATE_ROLE);
        _send.add(HKMSGCODEDEFINE.HKLOGIN_100004_REQ_CREATE_ROLE);
        _send.add(_name);
        // Occupation and sex are single bytes after the name string, so each value must fit in
        // 0–255.
        _send.add(_occupation);
        _send.add(_sex);
        send(_send);
    }

    // 删除角色
    public void reqDeleteRole(int _roleId)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKLOGIN_100005_REQ_DELETE_ROLE);
        _send.add(HKMSGCODEDEFINE.HKLOGIN_100005_REQ_DELETE_ROLE);
        _send.add(_roleId);
        send(_send);
    }

    // 选角色进入游戏
    public void reqJoinGame(int _roleId)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKLOGIN_100006_REQ_JOIN_GAME);
        _send.add(HKMSGCODEDEFINE.HKLOGIN_100006_REQ_JOIN_GAME);
        _send.add(_roleId);
        send(_send);
    }

    // 心跳包
    public void sendHertPackage()
    {
        // The heartbeat carries only its command id and no other field.
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKLOGIN_100007_REQ_HEART);
        _send.add(HKMSGCODEDEFINE.HKLOGIN_100007_REQ_HEART);
        send(_send);
    }

    // GM命令(聊天框里以#开头的文字)
    public void reqGMCommd(string _command)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKGM_100099_REQ_GM_COMMAND);
        _send.add(HKMSGCODEDEFINE.HKGM_100099_REQ_GM_COMMAND);
        // The text is passed on exactly as the caller gives it, with no check or trimming here.
        _send.add(_command);
        send(_send);
    }

    // 客户端日志上报
    public void reqClientLog(string _log)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKLOG_110302_REQ_CLIENT_LOG);
        _send.add(HKMSGCODEDEFINE.HKLOG_110302_REQ_CLIENT_LOG);
        // A null log becomes an empty string, so the message always carries one string field after
        // the id and a missing log never drops that field.
        _send.add(_log ?? string.Empty);
        send(_send);
    }
    #endregion

    #region ===============场景/副本
    // 场景加载完成
    public void reqConfirmSceneLoadComplete()
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKSCENE_100014_REQ_CONFIRM_SCENE_LOAD_COMPLETE);
        _send.add(HKMSGCODEDEFINE.HKSCENE_100014_REQ_CONFIRM_SCENE_LOAD_COMPLETE);
        send(_send);
    }

    // 主城里英雄的位置(三个float，与reqinstanceGoCity写位置的方式相同)
    public void reqMianCityPointInfo(Vector3 _pos)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKSCENE_100016_REQ_MAINCITY_POINT_INFO);
        _send.add(HKMSGCODEDEFINE.HKSCENE_100016_REQ_MAINCITY_POINT_INFO);
        // Three floats in x, y, z order; reordering these calls would put the coordinates on the
        // wrong axes when the message is read.
        _send.add(_pos.x);
        _send.add(_pos.y);
        _send.add(_pos.z);
        send(_send);
    }

    // 请求进入副本
    public void reqInstanceEnter(int _instanceId, int _configId)
    {
        // The bean is built inside the lambda, so when the gate drops the request no message is
        // created at all.
        ReqClientInstanceEnter(() =>
        {
            HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKINSTANCE_101101_REQ_INSTANCE_ENTER);
            _send.add(HKMSGCODEDEFINE.HKINSTANCE_101101_REQ_INSTANCE_ENTER);
            _send.add(_instanceId);
            _send.add(_configId);
            send(_send);
        });
    }

    /// <summary>
    /// The gate every "enter an instance" request passes: the request (_sendRequest) goes out at
    /// once while the connection is up; after a lost connection it is dropped, as the game is
    /// reconnecting and the entry would be refused anyway.
    /// </summary>
    public void ReqClientInstanceEnter(Action _sendRequest)
    {
        // A null callback or isNetCloseed being true ends the call silently, and the caller gets
        // no sign that the request was dropped.
        if (_sendRequest == null || isNetCloseed)
        {
            return;
        }
        _sendRequest();
    }
    #endregion

    #region ===============任务
    // 领取(接取)任务: the same request as TaskAccept
    public void TaskGet(int _id)
    {
        // Forwards the id unchanged, so whatever TaskAccept sends is what this name sends.
        TaskAccept(_id);
    }
    #endregion

    #region ===============道具
    // 穿上背包里的装备
    public void reqUpdatePostionItem(int _model_id)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKITEM_100710_REQ_UPDATE_POSITION_ITEM);
        _send.add(HKMSGCODEDEFINE.HKITEM_100710_REQ_UPDATE_POSITION_ITEM);
        _send.add(_model_id);
        send(_send);
    }

    // 出售道具
    public void reqSaleItem(int _model_id, short _num)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKITEM_100711_REQ_SALE_ITEM);
        _send.add(HKMSGCODEDEFINE.HKITEM_100711_REQ_SALE_ITEM);
        _send.add(_model_id);
        // _num is a short, so the amount goes out as a 16-bit field after the int model id.
        _send.add(_num);
        send(_send);
    }

    // 使用道具
    public void reqUseItem(int _model_id, short _num)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKITEM_100712_REQ_USE_ITEM);
        _send.add(HKMSGCODEDEFINE.HKITEM_100712_REQ_USE_ITEM);
        _send.add(_model_id);
        _send.add(_num);
        send(_send);
    }

    // 一键穿戴装备
    public void reqAutoPutOnEquip()
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKITEM_100713_REQ_AUTO_PUT_ON_EQUIP);
        _send.add(HKMSGCODEDEFINE.HKITEM_100713_REQ_AUTO_PUT_ON_EQUIP);
        send(_send);
    }

    // 领取礼包(第几天)
    public void reqGetGift(byte _day)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKGIFT_106931_REQ_GET_GIFT);
        _send.add(HKMSGCODEDEFINE.HKGIFT_106931_REQ_GET_GIFT);
        // The day is a single byte.
        _send.add(_day);
        send(_send);
    }
    #endregion

    #region ===============装备部位: 镶嵌/精炼/升星/套装
    // 镶嵌宝石: position, slot, gem item model id
    public void reqEquipPositionInlay(byte _position, byte _slot, int _itemModelId)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKEQUIP_106920_REQ_POSITION_INLAY);
        _send.add(HKMSGCODEDEFINE.HKEQUIP_106920_REQ_POSITION_INLAY);
        _send.add(_position);
        _send.add(_slot);
        // Position and slot are bytes, then the gem model id as an int: for position 3, slot 1 and
        // gem 5001, the body is the id, 3, 1, 5001.
        _send.add(_itemModelId);
        send(_send);
    }

    // 卸下宝石
    public void reqEquipPositionInlay_Remove(byte _position, byte _slot)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKEQUIP_106921_REQ_POSITION_INLAY_REMOVE);
        _send.add(HKMSGCODEDEFINE.HKEQUIP_106921_REQ_POSITION_INLAY_REMOVE);
        _send.add(_position);
        _send.add(_slot);
        send(_send);
    }

    // 开孔
    public void reqEquipPositionInlay_MakeSlot(byte _position, byte _slot)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKEQUIP_106922_REQ_POSITION_INLAY_MAKE_SLOT);
        _send.add(HKMSGCODEDEFINE.HKEQUIP_106922_REQ_POSITION_INLAY_MAKE_SLOT);
        _send.add(_position);
        _send.add(_slot);
        send(_send);
    }

    // 一键开孔
    public void reqEquipPositionInlay_MakeSlot_Auto(byte _position)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKEQUIP_106923_REQ_POSITION_INLAY_MAKE_SLOT_AUTO);
        _send.add(HKMSGCODEDEFINE.HKEQUIP_106923_REQ_POSITION_INLAY_MAKE_SLOT_AUTO);
        _send.add(_position);
        send(_send);
    }

    // 一键镶嵌
    public void reqEquipPositionInlay_Auto(byte _position)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKEQUIP_106924_REQ_POSITION_INLAY_AUTO);
        _send.add(HKMSGCODEDEFINE.HKEQUIP_106924_REQ_POSITION_INLAY_AUTO);
        _send.add(_position);
        send(_send);
    }

    // 一键卸下
    public void reqEquipPositionInlay_Remove_All(byte _position)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKEQUIP_106925_REQ_POSITION_INLAY_REMOVE_ALL);
        _send.add(HKMSGCODEDEFINE.HKEQUIP_106925_REQ_POSITION_INLAY_REMOVE_ALL);
        _send.add(_position);
        send(_send);
    }

    // 精炼: position, the locked lines (count, then each), the diamonds the caller will pay
    public void reqEquipPositionRefine(byte _position, List<byte> _lockList, int _needDiamond)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKEQUIP_106926_REQ_POSITION_REFINE);
        _send.add(HKMSGCODEDEFINE.HKEQUIP_106926_REQ_POSITION_REFINE);
        _send.add(_position);
        // A null list counts as zero, so the message then holds only a 0 between the position and
        // the diamond field.
        int count = _lockList == null ? 0 : _lockList.Count;
        // The count goes out as one byte before the entries; for locks [2, 5] the body is the id,
        // position, 2, 2, 5, needDiamond.
        _send.add((byte)count);
        for (int i = 0; i < count; i++)
        {
            _send.add(_lockList[i]);
        }
        _send.add(_needDiamond);
        send(_send);
    }

    // 保存精炼结果
    public void reqEquipPositionRefine_Save(byte _position)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKEQUIP_106927_REQ_POSITION_REFINE_SAVE);
        _send.add(HKMSGCODEDEFINE.HKEQUIP_106927_REQ_POSITION_REFINE_SAVE);
        _send.add(_position);
        send(_send);
    }

    // 升星: position, whether diamonds make up missing material (sent as a byte 0/1)
    public void reqEquipPositionShengXing(byte _position, bool _useDiamond)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKEQUIP_106928_REQ_POSITION_SHENGXING);
        _send.add(HKMSGCODEDEFINE.HKEQUIP_106928_REQ_POSITION_SHENGXING);
        _send.add(_position);
        // The bool becomes 1 or 0 and is written as a byte.
        _send.add((byte)(_useDiamond ? 1 : 0));
        send(_send);
    }

    // 激活套装
    public void reqEquipSuitActivite()
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKEQUIP_106929_REQ_SUIT_ACTIVITE);
        _send.add(HKMSGCODEDEFINE.HKEQUIP_106929_REQ_SUIT_ACTIVITE);
        send(_send);
    }

    // 神器(SZCZ)阶段升级: weapon type, whether diamonds make up missing material (byte 0/1)
    public void ReqSZCZ_StepUpgrade(int _type, bool _useDiamond)
    {
        HKMessageBean _send = HKMessageBean.Instance(HKMSGCODEDEFINE.HKSZCZ_106930_REQ_STEP_UPGRADE);
        _send.add(HKMSGCODEDEFINE.HKSZCZ_106930_REQ_STEP_UPGRADE);
        // Unlike the equipment-position requests, the type here is a four-byte int, not a byte.
        _send.add(_type);
        _send.add((byte)(_useDiamond ? 1 : 0));
        send(_send);
    }
    #endregion

    /// <summary>
    /// 请求排行榜数据 of one ranking type (the dark tower asks for its own).
    /// </summary>
    public void reqRankingListData(byte _type)
    {
        // The id is a literal rather than a HKMSGCODEDEFINE constant, and it is written in two
        // places, so both must hold the same number.
        HKMessageBean msg = HKMessageBean.Instance(101310);
        msg.add(101310);
        msg.add(_type);
        send(msg);
    }
}
