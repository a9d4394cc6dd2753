/*
 * Builds and sends client-to-server requests for arena, ladder, king-of-war, hunt, trial,
 * dice-city, world boss, recharge and guild features. Every method follows one pattern: it takes a
 * message object from HKMessageBean.Instance with a numeric code, appends that same code as the
 * first field, appends any parameters in a fixed order and width, and passes the object to the
 * shared send method. No method reads a reply or keeps state here, so results come back through
 * separate handlers. Two methods defer building and sending until a callback given to
 * ReqClientInstanceEnter runs.
 */
using System;

using UnityEngine;
using VelbeLio;

public partial class HKRequestManager : IHKRequestManager
{
    /// <summary>
    /// Reports both health ratios as integers scaled by 10000, with a random short between the code
    /// and the ratios. A ratio of 0.5 becomes 5000, and 0.99999 becomes 9999 because the cast to
    /// Int32 truncates toward zero rather than rounding.
    /// </summary>
    public void JingJiChangSyncRobotHp(float _heroHpRatio,float _robotRatio)
    {
        HKMessageBean _send = HKMessageBean.Instance(                     101313);
        _send.add(101313);
        // This random short is always written here, unlike the request built further down that
        // writes one only when a config flag is set. The server therefore sees the same field
        // order on every call of this method.
        _send.add(HKRandom.NextShort());
        _send.add((Int32)(_heroHpRatio*10000));
        _send.add((Int32)(_robotRatio*10000));
        send(_send);
        // The log runs after send, so it is skipped if send throws.
        HKDebug.Log("告诉服务器血量，我的" + _heroHpRatio + "机器人的:" + _robotRatio, "竞技场", GameConst.LOG_TAG_HKDEBUG);
    }

    /// <summary>
    /// Carries no payload beyond the repeated code. The server must identify the player from the
    /// connection, because nothing else in the message does.
    /// </summary>
    public void JingJiChangGiveUp()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     101314);
        _send.add(101314);
        send(_send);
    }

    public void JingJiChangBuyEnterNum()
    {
        //c->s
        HKMessageBean _send = HKMessageBean.Instance(                     101379);
        _send.add(101379);
        send(_send);
    }

    /// <summary>
    /// This method and the next two take the same code-only or single-field shape. The only
    /// parameter anywhere in them is the single result byte passed through unchanged by
    /// tellFightResultLeiTaiSai.
    /// </summary>
    public void joinLeiTaiSai(){
        HKMessageBean _send = HKMessageBean.Instance(                     101321);
        _send.add(101321);
        send(_send);
    }

    public void reqLeiTaiSaiInfo(){
        HKMessageBean _send = HKMessageBean.Instance(                     101325);
        _send.add(101325);
        send(_send);
    }

    public void tellFightResultLeiTaiSai(byte result){
        HKMessageBean _send = HKMessageBean.Instance(                     101326);
        _send.add(101326);
        _send.add(result);
        send(_send);
    }




    /// <summary>
    /// The page is a byte, so callers are limited to pages 0 through 255; a wider value has to be
    /// cast by the caller.
    /// </summary>
    public void ReqLadderPlayerRanking(byte page)
    {
        HKMessageBean _send = HKMessageBean.Instance(                     102702);
        _send.add(102702);
        _send.add(page);
        send(_send);
    }

    public void ReqLadderRankingRewardData()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     102703);
        _send.add(102703);
        send(_send);
    }

    public void ReqLadderScoreRewardData()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     102704);
        _send.add(102704);
        send(_send);
    }

    /// <summary>
    /// Sends the reward type as one byte followed by the reward id as a full int. Swapping the two
    /// add calls would change the layout of the message.
    /// </summary>
    public void ReqLadderGetReward(byte type, int id)
    {
        HKMessageBean _send = HKMessageBean.Instance(                     102705);
        _send.add(102705);
        _send.add(type);
        _send.add(id);
        send(_send);
    }

    /// <summary>
    /// The bool is encoded as one byte, 1 for true and 0 for false, after the int id.
    /// ReqLadderFight below uses the identical layout under a different code.
    /// </summary>
    public void ReqLadderQuickFight(int id,bool robot)
    {
        HKMessageBean _send = HKMessageBean.Instance(                     102706);
        _send.add(102706);
        _send.add(id);
        _send.add(robot ? (byte)1 : (byte)0);
        send(_send);
    }

    public void ReqLadderFight(int id, bool robot)
    {
        HKMessageBean _send = HKMessageBean.Instance(                     102707);
        _send.add(102707);
        _send.add(id);
        _send.add(robot ? (byte)1 : (byte)0);
        send(_send);
    }

    /// <summary>
    /// Clears the static HKAi_Behavior.MonsterAi flag before the result message is even built. The
    /// flag is cleared on every call, whatever the win byte holds and whether or not send succeeds.
    /// </summary>
    public void ReqLadderFightResult(byte win)
    {
        HKAi_Behavior.MonsterAi = false;
        HKMessageBean _send = HKMessageBean.Instance(                     102708);
        _send.add(102708);
        _send.add(win);
        send(_send);
    }

    /// <summary>
    /// Code-only requests such as this one and the two that follow differ only in their message
    /// code, so callers pick the action entirely by which method they call.
    /// </summary>
    public void ReqLadderFightBegin()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     102709);
        _send.add(102709);
        send(_send);
    }

    public void ReqLadderFightLog()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     102710);
        _send.add(102710);
        send(_send);
    }

    public void ReqLadderClearTime()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     102711);
        _send.add(102711);
        send(_send);
    }


    #region King Of War

    /// <summary>
    ///     进入王者争霸前申请初始化数据。
    ///         返回时为进入场景1001。
    /// </summary>
    public void ReqKingOfWarInit()
    {
        // Each king-of-war request in this region sends only its code. The scene changes described
        // in the summaries depend on server replies handled elsewhere.
        var s = HKMessageBean.Instance(                     107001);
        s.add(107001);
        send(s);
    }

    /// <summary>
    ///     申请王者争霸活动起始时间 -- 。
    ///         返回时为进入场景1002,1003中的一个
    /// </summary>
    public void ReqKingOfWarTime()
    {
        var s = HKMessageBean.Instance(                     107002);
        s.add(107002);
        send(s);
    }

    /// <summary>
    ///     控制器通知data.kowStateChanged事件后，
    ///         请求进入王者争霸之战场。
    /// </summary>
    public void ReqKingOfWarEntryScene()
    {
        var s = HKMessageBean.Instance(                     107003);
        s.add(107003);
        send(s);
    }

    /// <summary>
    ///     申请老实买解除王者争霸的溜房间状态
    /// </summary>
    public void ReqKingOfWarGiveUp()
    {
        var s = HKMessageBean.Instance(                     107009);
        s.add(107009);
        send(s);
    }

    #endregion


    //触碰buff。
    public void ReqTouchBuff(int _id)
    {
        // Sends the buff id as a full int, with no narrowing unlike several later methods.
        HKMessageBean _send = HKMessageBean.Instance(                     101405);
        _send.add(101405);
        _send.add(_id);
        send(_send);
    }

    //血战深渊申请时间和UI数据。
    public void reqBattleOfAbyss_Init()
    {
        // Code-only request; the time and UI data it asks for arrive through a reply handler.
        HKMessageBean _send = HKMessageBean.Instance(                     107806);
        _send.add(107806);
        send(_send);
    }





    /// <summary>
    ///     请求个一个血统升级。
    /// 
    ///     参数：血统类型，位置id。
    /// </summary>
    public void RequestXuetongUpdateLevel(int _bigType,int _posIndex)
    {
        //c->s
        HKMessageBean _send = HKMessageBean.Instance(                     107902);
        // Both arguments are narrowed to single bytes. In the default unchecked context only the
        // low 8 bits survive, so a position index of 300 would go out as 44.
        _send.add(107902);
        _send.add((Byte)_bigType);
        _send.add((Byte)_posIndex);
        send(_send);
    }


    /*
     *      猎杀时刻
     * 
     * **/
    // 请求加入匹配队列
    public void HuntKillJoinMatch()
    {
        // The message is built and sent only inside the callback handed to ReqClientInstanceEnter.
        // Calling this method therefore sends nothing by itself, and the join request goes out
        // only if and when that callback is invoked.
        ReqClientInstanceEnter(() =>
        {
            HKMessageBean _send = HKMessageBean.Instance(                     101361);
            _send.add(101361);
            send(_send);
        });
 
    }


    // 取消匹配队列
    public void HuntKillCancelMatch()
    {
        // Unlike joining, cancelling sends immediately, without going through
        // ReqClientInstanceEnter.
        HKMessageBean _send = HKMessageBean.Instance(                     101362);
        _send.add(101362);
        send(_send);
    }


    //进入猎杀游戏战场
    public void HuntKillEnterScene()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     101363);
        _send.add(101363);
        send(_send);
    }

    //房间A结算
    public void HuntKillRoomASettlement(int _type)
    {
        // The settlement type is narrowed to a byte before sending.
        HKMessageBean _send = HKMessageBean.Instance(                     101369);
        _send.add(101369);
        _send.add((byte)_type);
        send(_send);
    }

    //猎杀历史记录
    public void HuntKillRecord()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     101372);
        _send.add(101372);
        send(_send);
    }


    //请求我的排名
    public void HuntKillMyRanking()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     101373);
        _send.add(101373);
        send(_send);
    }

    //猎杀获得随机神符
    public void HuntKillGetShenfu(int _buffType,int _getSpriteId)
    {
        // Writes the buff type as one byte and then the sprite id as a full int, in that order.
        HKMessageBean _send = HKMessageBean.Instance(                     101378);
        _send.add(101378);
        _send.add((byte)_buffType);
        _send.add(_getSpriteId);
        send(_send);
    }
    





    //请求进入试练地图。
    public void enterShiLianZhiDi(int id)
    {
        // The map id is narrowed to one byte, so ids above 255 wrap in the default unchecked
        // context.
        HKMessageBean _send = HKMessageBean.Instance(                     101502);
        _send.add(101502);
        _send.add((byte)id);
        send(_send);
    }


    //小怪掉落。
    public void smallMonsterZiBao(int monsterId,int monsterLevel)
    {
        // The monster id stays a full int while the level is narrowed to a short. A level of 40000
        // would be sent as -25536.
        HKMessageBean _send = HKMessageBean.Instance(                     101503);
        _send.add(101503);
        _send.add(monsterId);
        _send.add((short)monsterLevel);
        send(_send);

    }




    //准备进入场景。
    public void sendReadyEnterScene()
    {
        // Sends only the code, with no scene id. The server must already know which scene the
        // client is entering.
        HKMessageBean _send = HKMessageBean.Instance(                     101505);
        _send.add(101505);
        send(_send);
    }



    //发送引导是否完成。
    public void sendGuideIsFinish(int id)
    {
        // The guide id is appended as a full int. The debug log on the next line runs before send,
        // so the log appears even if sending fails.
        HKMessageBean _send = HKMessageBean.Instance(                     105802);
        _send.add(105802);
        _send.add(id);

        HKMyDebug.getInstance().log("发送引导完成。。。id = " + id);
        send(_send);
    }



    //发送退出场景。
    public void sendExitScene()
    {
        // Code-only request for leaving the current scene.
        HKMessageBean _send = HKMessageBean.Instance(                     101508);
        _send.add(101508);
        send(_send);
    }



    //发送试炼之地使用技能。
    public void sendShilianSkill(int _useType, int _skillId, int _cool_time, int _param, int _continued_time)
    {
        // Packs five values into one byte, one byte and three shorts. Skill ids above 255 and
        // cooldown, parameter or duration values above 32767 do not fit and change value in the
        // default unchecked context.
        HKMessageBean _send = HKMessageBean.Instance(                     101510);
        _send.add(101510);
        _send.add((byte)_useType);
        _send.add((byte)_skillId);
        _send.add((short)_cool_time);
        _send.add((short)_param);
        _send.add((short)_continued_time);
        send(_send);
    }


    //发送试练之地扫荡。
    public void sendShilianSaodang(int _id)
    {
        // The sweep target id is narrowed to a byte.
        HKMessageBean _send = HKMessageBean.Instance(                     101514);
        _send.add(101514);
        _send.add((byte)_id);
        send(_send);
    }


    //嗞龙城。
    //查询进入嗞龙城经验与状态。
    public void reqQueRomitCityInfo()
    {
        // Code-only query, the first step of the dice-city requests that follow.
        HKMessageBean _send = HKMessageBean.Instance(                     101601);
        _send.add(101601);
        send(_send);
    }




    //请求进入雀X城
    public void reqEnterQueRomitMap()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     101602);
        _send.add(101602);
        send(_send);
    }



    //选择投骰子
    public void reqApplayQueRomitDice(byte _gamblin)
    {
        // Logs before building the message, then sends the gamble byte unchanged.
        HKDebug.LogBlue("请求下一个骰子数", GameConst.LOG_TAG_HKDEBUG);
        HKMessageBean _send = HKMessageBean.Instance(                     101603);
        _send.add(101603);
        _send.add(_gamblin);
        send(_send);
    }



    //雀X城触发完成。
    public void reqQueRomitTriggerFinish(int _id, String _param)
    {
        HKMessageBean _send = HKMessageBean.Instance(                     101604);
        _send.add(101604);
        // The random short is written only when HKDevSystemConfig.RandomSeed is true. When the
        // flag is off, the id directly follows the code, so the message layout depends on a client
        // config flag that the server side must match.
        if (HKDevSystemConfig.RandomSeed) _send.add(HKRandom.NextShort());
        _send.add(_id);
        // The string parameter is appended after the int id. How a string, or a null one, is
        // encoded is left to the add overload.
        _send.add(_param);

        HKDebug.Log("事件完成,id:" + _id + "参数:" + _param, "g", GameConst.LOG_TAG_HKDEBUG);
        send(_send);
    }

    //雀X城购买骰子数
    public void reqQueRomitBuyDiceNum()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     101605);
        _send.add(101605);

        HKDebug.Log("购买骰子", "g", GameConst.LOG_TAG_HKDEBUG);
        send(_send);
    }
    //申请下一个房间配置
    public void reqApplayNextRoomConig()
    {
        // Code-only request for the next room's setup, logged before sending.
        HKMessageBean _send = HKMessageBean.Instance(                     101606);
        _send.add(101606);
        HKDebug.Log("申请下一个房间配置 ", "g", GameConst.LOG_TAG_HKDEBUG);
        send(_send);
    }





    //请求触发参数
    public void reqQRTriggerServerParam(int _id)
    {
        // Sends the event id as an int and logs it before sending.
        HKMessageBean _send = HKMessageBean.Instance(                     101607);
        _send.add(101607);
        _send.add(_id);
        HKDebug.Log("事件申请服务器参数,id:" + _id, "g", GameConst.LOG_TAG_HKDEBUG);
        send(_send);

    }





    /*
     *                  跨服竞技场
     * **/
    //客户端请求登录跨服务器
    public void reqLoginAccrossServer(String _accountId, int serverId, int roleId)
    {
        // Opens a cross-server session by sending the account id string first, then the server id
        // and role id as ints, in that order.
        HKMessageBean _send = HKMessageBean.Instance(                     200001);
        _send.add(200001);
        _send.add(_accountId);
        _send.add(serverId);
        _send.add(roleId);
        send(_send);
    }


    //客户端向服务器请求数据
    public void reqWorldBossData()
    {
        // Code-only request for world boss data.
        HKMessageBean _send = HKMessageBean.Instance(                     102902);
        _send.add(102902);
        send(_send);
    }


    //客户端请求进入世界Boss场景。
    public void reqApplayEnterWorldBossScene()
    {
        // Like the hunt match join, entry to the world boss scene is sent only from inside the
        // ReqClientInstanceEnter callback, not at the time of this call.
        ReqClientInstanceEnter(() =>
        {
            HKMessageBean _send = HKMessageBean.Instance(                     102901);
            _send.add(102901);
            send(_send);
        });

    }



    // =========================== 请求购买次数 ==========================
    public void reqBuyTimeSpaceEnterTimes()
    {
        // Code-only request to buy extra entry times.
        HKMessageBean _send = HKMessageBean.Instance(                     102903);
        _send.add(102903);
        send(_send);
    }

    //市场商店数据
    public void reqRechargeInfo()
    {
        HKMessageBean _send = HKMessageBean.Instance(                     103201);
        _send.add(103201);
        send(_send);
    }


    //改包苹果月卡
    public void reqYhlbGet()
    {
        // Code-only request, the same shape as the recharge info query before it.
        HKMessageBean _req = HKMessageBean.Instance(                     103202);
        _req.add(103202);
        send(_req);
    }


    //领取月卡奖励
    public void ReceiveMoonCard(int _type)
    {
        // Logs the card type before sending it narrowed to a byte.
        HKDebug.Log("103203 领取月卡奖励 type : "+ _type, "g", GameConst.LOG_TAG_HKDEBUG);
        HKMessageBean _req = HKMessageBean.Instance(                     103203);
        _req.add(103203);
        _req.add((byte)_type);
        send(_req);
    }

    //请求订单数据
    public void RequestRechargeOrderId(int _itemId)
    {
        // Appends the SDK identifiers read from the HKSDKUtils singleton in a fixed order, then
        // the SDK user id, server id and item id. The NJImei value fills two consecutive slots.
        HKMessageBean _mb = HKMessageBean.Instance(                     103204);
        _mb.add(103204);
        _mb.add(HKSingletonInst<HKSDKUtils>.GetInstance().NJAppid);
        _mb.add(HKSingletonInst<HKSDKUtils>.GetInstance().NJChildId);
        _mb.add(HKSingletonInst<HKSDKUtils>.GetInstance().NJChannelId);
        _mb.add(HKSingletonInst<HKSDKUtils>.GetInstance().NJAcId);
        _mb.add(HKSingletonInst<HKSDKUtils>.GetInstance().NJPackageId);
        _mb.add(HKSingletonInst<HKSDKUtils>.GetInstance().NJSDKVer);
        _mb.add(HKSingletonInst<HKSDKUtils>.GetInstance().NJImei);
        _mb.add(HKSingletonInst<HKSDKUtils>.GetInstance().NJImei);
        _mb.add(HKApplicationEvent.sdkUserId);
        // Int32.Parse throws if ServerTypeStr is null or not a decimal integer. Because this
        // happens before send, a bad value means no order request is sent at all.
        Int32 _svId = Int32.Parse(HKSingletonInst<HKSDKUtils>.GetInstance().ServerTypeStr);
        // This logs at error level on every successful parse, not only on failure.
        Debug.LogError(string.Format("当前服务器id：{0}",_svId));
        _mb.add(_svId);
        _mb.add(_itemId);
        send(_mb);
    }

    //请求码家订单
    public void RequestMajiaRechargeOrder(int _itemId)
    {
        HKMessageBean _mb = HKMessageBean.Instance(                     103216);
        _mb.add(103216);
        // Same parse as the order request above. A non-numeric ServerTypeStr throws here, so
        // neither the message nor the log after send is produced.
        Int32 _svId = Int32.Parse(HKSingletonInst<HKSDKUtils>.GetInstance().ServerTypeStr);
        _mb.add(_svId);
        _mb.add(_itemId);
        send(_mb);

        HKDebug.Log("103216 request majia order , itemId : " + _itemId + ", ", "g", GameConst.LOG_TAG_HKDEBUG);
    }
    //首充领取
    public void RequestFirstRechargeReward(int _stageId)
    {
        // Logs the stage id before the message is built, then sends it as a full int.
        HKDebug.Log("req 103205 : " + _stageId, "g", GameConst.LOG_TAG_HKDEBUG);

        HKMessageBean _mb = HKMessageBean.Instance(                     103205);
        _mb.add(103205);
        _mb.add(_stageId);
        send(_mb);
    }




    /*
     * 
     *      联盟系统
     * 
     * ****/
    //创建联盟
    public void GuildCreate(String _name, int _icon)
    {
        // The guild name string goes first and the icon follows as one byte, so icon values above
        // 255 wrap.
        HKMessageBean _mb = HKMessageBean.Instance(                     102201);
        _mb.add(102201);
        _mb.add(_name);
        _mb.add((Byte)_icon);
        send(_mb);
    }
    //获取公会列表
    public void GuildGetList(int _getPageNum)
    {
        // The page number is narrowed to Int16, so pages above 32767 wrap.
        HKMessageBean _mb = HKMessageBean.Instance(                     102209);
        _mb.add(102209);
        _mb.add((Int16)_getPageNum);
        send(_mb);
    }
    //搜索工会
    public void GuildSearch(String _name)
    {
        HKMessageBean _mb = HKMessageBean.Instance(                     102211);
        _mb.add(102211);
        _mb.add(_name);
        send(_mb);
    }
    //加入联盟
    public void GuildJoin(int _id)
    {
        // The one-argument join uses a different code from the two-argument overload below, so
        // overload resolution decides which request the server receives.
        HKMessageBean _mb = HKMessageBean.Instance(                     102202);
        _mb.add(102202);
        _mb.add(_id);
        send(_mb);
    }
    //加入联盟
    public void GuildJoin(int _id,int typeId)
    {
        // Adds the type as a single byte after the id.
        HKMessageBean _mb = HKMessageBean.Instance(                     102203);
        _mb.add(102203);
        _mb.add(_id);
        _mb.add((byte)typeId);
        send(_mb);
    }
    //开除成员
    public void GuildRemoveMember(int _mId)
    {
        HKMessageBean _mb = HKMessageBean.Instance(                     102204);
        _mb.add(102204);
        _mb.add(_mId);
        send(_mb);
    }
    //获取成员列表
    public void GuildGetMemberList()
    {
        HKMessageBean _mb = HKMessageBean.Instance(                     102210);
        _mb.add(102210);
        send(_mb);
    }
    //退出联盟
    public void GuildExit()
    {
        HKMessageBean _mb = HKMessageBean.Instance(                     102205);
        _mb.add(102205);
        send(_mb);
    }
    //升级联盟
    public void GuildUpGrade()
    {
        HKMessageBean _mb = HKMessageBean.Instance(                     102206);
        _mb.add(102206);
        send(_mb);
    }
    //调整位置
    public void GuildPlaceChange(int heroId, int changePlaceIndex)
    {
        // Sends the hero id as an int, then the new position index narrowed to a byte.
        HKMessageBean _mb = HKMessageBean.Instance(                     102207);
        _mb.add(102207);
        _mb.add(heroId);
        _mb.add((byte)changePlaceIndex);
        send(_mb);
    }
    //解散
    public void GuildDissolution()
    {
        HKMessageBean _mb = HKMessageBean.Instance(                     102208);
        _mb.add(102208);
        send(_mb);
    }

    //公会，获取申请人列表
    public void GuildGetApplyMemberList()
    {
        HKMessageBean _mb = HKMessageBean.Instance(                     102212);
        _mb.add(102212);
        send(_mb);
    }

    //拒绝所有

    public void GuildAllRefuset()
    {
        HKMessageBean _mb = HKMessageBean.Instance(                     102213);
        _mb.add(102213);
        send(_mb);
    }

    //公会捐献
    public void GuildDonation(int _byte)
    {
        // Despite its name, the parameter is an int that is narrowed to one byte before sending.
        HKMessageBean _mb = HKMessageBean.Instance(                     102214);
        _mb.add(102214);
        _mb.add((byte)_byte);
        send(_mb);
    }

    //gonghuijishu
    public void GuildTechUpgrade(int _tech_id)
    {
        // The tech id is sent as a full int.
        HKMessageBean _mb = HKMessageBean.Instance(                     102231);
        _mb.add(102231);
        _mb.add(_tech_id);
        send(_mb);
    }

    //请求点赞列表
    public void GuildLikeStage()
    {
        HKMessageBean _mb = HKMessageBean.Instance(                     102228);
        _mb.add(102228);
        send(_mb);
    }
    /// <summary>
    /// Forwards the ranking and type bytes unchanged, ranking first, under its own code.
    /// </summary>
    public void GuildLikeStageUpdate(byte ranking, byte type)
    {
        HKMessageBean _mb = HKMessageBean.Instance(                     102229);
        _mb.add(102229);
        _mb.add(ranking);
        _mb.add(type);
        send(_mb);
    }

    /// <summary>
    /// Reqs the guild auto join.
    /// 自动加入联盟
    /// </summary>
    public void ReqGuildAutoJoin()
    {
        // Code-only request; which guild is joined is left to the server.
        HKMessageBean _mb = HKMessageBean.Instance(                     102235);
        _mb.add(102235);
        send(_mb);
    }
}
