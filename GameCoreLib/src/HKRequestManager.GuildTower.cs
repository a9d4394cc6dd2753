/*
 * Builds and sends client-to-server request messages for many game screens, such as guild, item
 * merge, combat damage, VIP, mount, arena and tower. Each method gets a message bean from
 * VelbeLio.HKMessageBean.Instance with a message code, writes that code again as the first field,
 * appends its arguments in a fixed order with add, and passes the bean to send. The methods keep
 * no state of their own in this file. The casts chosen (byte, short, int, long) and the order of
 * the add calls set the wire layout of each message. reqRobotAttackHurtDelaySend is the one method
 * that walks nested collections, writing count bytes ahead of the records they describe.
 */
using System;
using System.Collections.Generic;

public partial class HKRequestManager : IHKRequestManager
{
    public void ReqGetGuildPrestigeReward(int _id)
    {
        // The code is used twice: once to pick the bean in Instance and once with add as the
        // leading payload field. Each method here except SendNoPara repeats the same constant in
        // both places, so a new request must keep the pair in step.
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKGUILD_102236_REQ_GET_GUILDPRESTIGEREWARD);
        msg.add(HKMSGCODEDEFINE.HKGUILD_102236_REQ_GET_GUILDPRESTIGEREWARD);
        // _id goes out as a full int, unlike GuildReceiveAltarGift, which narrows its id to one
        // byte.
        msg.add(_id);
        send(msg);
    }

    public void GuildOpenRedEnvelope(int _id)
    {
        // Same shape as ReqGetGuildPrestigeReward: the code, then one int id.
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKGUILD_104902_REQ_GUILDOPENREDENVELOPE);
        msg.add(HKMSGCODEDEFINE.HKGUILD_104902_REQ_GUILDOPENREDENVELOPE);
        msg.add(_id);
        send(msg);
    }

    /// <summary>
    /// 请求获取离线收益
    /// </summary>
    public void GuildOfflineRewards()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKGUILD_102216_GUILDOFFLINERREQ);
        // No argument follows the code, so the message body is just the code field.
        msg.add(HKMSGCODEDEFINE.HKGUILD_102216_GUILDOFFLINERREQ);

        send(msg);
    }

    /// <summary>
    /// 获取离线信息
    /// </summary>
    public void GetGuildOfflineWin()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKGUILD_102217_GUILDOFFLINR);
        msg.add(HKMSGCODEDEFINE.HKGUILD_102217_GUILDOFFLINR);

        send(msg);
    }

    /// <summary>
    /// 领取祭坛礼盒
    /// </summary>
    public void GuildReceiveAltarGift(int id)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKGUILD_102218_GUILDRECEIVEALTARGIFT);
        msg.add(HKMSGCODEDEFINE.HKGUILD_102218_GUILDRECEIVEALTARGIFT);
        // The explicit cast keeps only the low 8 bits in C#'s default unchecked context, so ids
        // outside 0 to 255 wrap: 258 is sent as 2 and -1 as 255.
        msg.add((byte)id);

        send(msg);
    }

    /// <summary>
    /// 设置限制
    /// </summary>
    public void GuildSetLimit(int type, int grade)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKGUILD_102220_GUILDSETLIMIT);

        msg.add(HKMSGCODEDEFINE.HKGUILD_102220_GUILDSETLIMIT);
        // type and grade each go out as one byte, type first, and the same low-8-bit wrap applies
        // to both.
        msg.add((byte)type);
        msg.add((byte)grade);

        send(msg);
    }

    /// <summary>
    /// 工会日志
    /// </summary>
    public void GuildGetLog()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKGUILD_102221_REQ_GUILDGETLOG);

        msg.add(HKMSGCODEDEFINE.HKGUILD_102221_REQ_GUILDGETLOG);

        send(msg);
    }

    /// <summary>
    /// 改变工会图标
    /// </summary>
    public void GuildChangeIcon(int _icon)
    {
        // This and the following guild requests use literal codes instead of HKMSGCODEDEFINE
        // constants, and the literal appears twice, so both occurrences must change together.
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(102222);

        msg.add(102222);
        // The icon index is narrowed to a byte, so only values 0 to 255 arrive unchanged.
        msg.add((byte)_icon);

        send(msg);
    }

    /// <summary>
    /// 消息系统支持换行，此处不做限制
    /// </summary>
    public void GuildChangeNotice(string _notice)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(102223);

        msg.add(102223);
        // The notice string is passed on as given, with any line breaks kept; how it is encoded on
        // the wire is decided by add.
        msg.add(_notice);

        send(msg);
    }

    /// <summary>
    /// 升级福利
    /// </summary>
    public void GuildWelfareUpGrade()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(102224);

        msg.add(102224);

        send(msg);
    }

    /// <summary>
    /// 请求邀请加入工会
    /// </summary>
    /// <param name="_roleId">角色ID</param>
    public void GuildInvite(int _roleId)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(102226);

        msg.add(102226);
        // _roleId is written as a full int after the code.
        msg.add(_roleId);

        send(msg);
    }

    /// <summary>
    /// 请求工会邀请回应
    /// </summary>
    /// <param name="send_invite_id">邀请表ID</param>
    /// <param name="send_player_id">邀请方角色ID</param>
    /// <param name="_type">回复结果 1-3</param>
    public void GuildReplyInvite(int send_invite_id, int send_player_id, int _type)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(102227);

        msg.add(102227);
        // Field order is invite table id, inviting role id, then the reply as a byte; swapping the
        // two ints would still produce a well-formed message, only with the ids reversed.
        msg.add(send_invite_id);
        msg.add(send_player_id);
        msg.add((byte)_type);
        send(msg);
    }

    /// <summary>
    /// 请求获得雇佣兵猎列表
    /// </summary>
    public void RequestGuildMercenHunList()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(104301);
        msg.add(104301);
        send(msg);
    }

    /// <summary>
    /// 请求收取工会雇佣兵猎魂
    /// </summary>
    public void SendGuildMercenHunMsg(int mercenHunId)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(104303);
        msg.add(104303);
        // The collect, donate and receive requests use the same single-int layout under codes
        // 104303, 104304 and 104305, so only the code tells them apart.
        msg.add(mercenHunId);
        send(msg);
    }

    /// <summary>
    /// 请求捐赠猎魂
    /// </summary>
    public void DonationGuildMercenHun(int id)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(104304);
        msg.add(104304);
        msg.add(id);
        send(msg);
    }

    /// <summary>
    /// 请求领取雇佣兵猎魂
    /// </summary>
    public void ReceiveGuildMercenHun(int id)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(104305);
        msg.add(104305);
        msg.add(id);
        send(msg);
    }

    /// <summary>
    /// 1050 请求领取 爵位俸禄
    /// </summary>
    public void PeeragRequestReward()
    {
        // The log line is written before the bean is built, so it appears even if building or
        // sending fails.
        HKDebug.Log("send 103404");
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.PEERAG_103404_REQ_REWARD);
        msg.add(HKMSGCODEDEFINE.PEERAG_103404_REQ_REWARD);
        send(msg);
    }

    /// <summary>
    /// 1051 购买 爵位商店(特权商店)道具
    /// </summary>
    public void PeeragRequestBuyShopItem(int id, int num)
    {
        HKDebug.Log("buy peerag shop item : " + id + ", num : " + num);
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.PEERAG_103405_REQ_BUY_SHOP_ITEM);
        msg.add(HKMSGCODEDEFINE.PEERAG_103405_REQ_BUY_SHOP_ITEM);
        // id and num are both ints and are written in that order after the code.
        msg.add(id);
        msg.add(num);
        send(msg);
    }

    /// <summary>
    /// 1052 请求获取 爵位商店(特权商店)信息
    /// </summary>
    public void PeeragRequestShopInfo()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.PEERAG_103406_REQ_GET_SHOP_INFO);
        msg.add(HKMSGCODEDEFINE.PEERAG_103406_REQ_GET_SHOP_INFO);
        send(msg);
    }

    /// <summary>
    /// 法官 升级
    /// </summary>
    /// <param name="_type">1技能 2觉醒</param>
    public void FaguanRequestUpLevel(byte _type)
    {
        HKDebug.Log("108702 : type -> " + _type);
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.Faguan_108702_RequestLevelUp);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.Faguan_108702_RequestLevelUp);
        // _type is already a byte, so it is written as one byte with no narrowing.
        msg.add(_type);
        HKDebug.Log("108702 : type -> " + _type + " , HKMsgCodeDefine.Faguan_108702_RequestLevelUp : " + HKMSGCODEDEFINE.HKMsgCodeDefine.Faguan_108702_RequestLevelUp);
        send(msg);
    }

    /// <summary>
    /// 法官 升阶协议
    /// </summary>
    public void FaguanRequestUpStage()
    {
        HKDebug.Log("108703  send ");
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.Faguan_108703_RequestUpStage);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.Faguan_108703_RequestUpStage);
        send(msg);
    }

    /// <summary>
    /// 法官 祝凌协议
    /// </summary>
    public void FaguanRequestZhuling(byte _type, int _pageNum)
    {
        HKDebug.Log("108704 send _type : " + _type + ", _pageNum : " + _pageNum);
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.Faguan_108704_RequestZhuling);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.Faguan_108704_RequestZhuling);
        // _type goes out as a byte and _pageNum as an int, in that order.
        msg.add(_type);
        msg.add(_pageNum);
        send(msg);
    }

    public void RefinerlyItemSave(int _itemId, bool _save)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(100516);
        msg.add(100516);
        msg.add(_itemId);
        // Maps the flag to a byte: true sends 1 and false sends 0.
        msg.add(!_save ? (byte)0 : (byte)1);
        send(msg);
    }

    public void ReqItemMerge(int merge_model_id, int _num)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(100517);
        msg.add(100517);
        msg.add(merge_model_id);
        msg.add(_num);
        send(msg);
    }

    public void ReqChipMerge(int merge_model_id, int _num)
    {
        // Same layout as ReqItemMerge, a model id then a count (both ints), but under code 100519
        // instead of 100517.
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(100519);
        msg.add(100519);
        msg.add(merge_model_id);
        msg.add(_num);
        send(msg);
    }

    public void ReqItemMerge_All_Grade(Dictionary<int, int> _data)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(100518);
        msg.add(100518);
        // The entry count is a single byte written ahead of the pairs. It matches the pairs that
        // follow only for up to 255 entries; 256 entries would be written as a count of 0. A null
        // _data throws here, before send is reached.
        msg.add((byte)_data.Count);

        // Each entry is written as key then value, both ints, in the dictionary's enumeration
        // order; for example, {5:2, 9:1} enumerated in that order yields count 2, then 5, 2, 9, 1.
        foreach (KeyValuePair<int, int> item in _data)
        {
            msg.add(item.Key);
            msg.add(item.Value);
        }

        send(msg);
    }

    public void PlayerDam(int _monsterId, int _spellId, byte _type, int _targetId)
    {
        // Logs through HKWorldBossManager.Log rather than HKDebug.Log.
        HKWorldBossManager.Log("100907 source id = " + _monsterId + "    target id = " + _targetId);
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKScene_100907_Dam);
        msg.add(HKMSGCODEDEFINE.HKScene_100907_Dam);
        msg.add(_monsterId);
        msg.add(_spellId);
        // Layout is monster id (int), spell id (int), _type (byte), target id (int); _type is
        // already a byte, so nothing is narrowed.
        msg.add(_type);
        msg.add(_targetId);
        send(msg);
    }

    /// <summary>
    /// Writes the outer count byte. For each outer entry it writes the key as an int and a byte
    /// counting skills with a non-empty target map. Each such skill gets its key as an int and a
    /// byte counting the targets that isTargetWritten accepts. Each target written gets a type
    /// byte, an int id and a byte giving how many HKAttackParams were gathered for it.
    /// </summary>
    public void reqRobotAttackHurtDelaySend(Dictionary<int, Dictionary<int, Dictionary<int, List<HKAttackParams>>>> _dic)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.HKScene_100913_ROBOT_ATTACK_HURTDELAYSEND);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.HKScene_100913_ROBOT_ATTACK_HURTDELAYSEND);
        // The outer count is _dic.Count unfiltered, so every outer entry is written with its key
        // even if none of its skills qualify, and more than 255 outer entries wrap the byte.
        msg.add((byte)_dic.Count);

        foreach (var skillId in _dic)
        {
            msg.add(skillId.Key);
            Dictionary<int, Dictionary<int, List<HKAttackParams>>> SimpleHurtList = skillId.Value;
            // Counted in a first pass so the byte can precede the records. An entry counts only
            // when its target map is non-null and non-empty, the same test the writing loop uses
            // to skip.
            int validSkillCount = 0;
            foreach (var entry in SimpleHurtList)
            {
                if (null != entry.Value && entry.Value.Count > 0) { validSkillCount++; }
            }
            msg.add((byte)validSkillCount);

            // The log shows the unfiltered count, which can be larger than the byte just written.
            HKDebug.Log("write table_skill count = " + SimpleHurtList.Count);

            foreach (var item in SimpleHurtList)
            {
                // Skills with a null or empty target map are skipped. The count byte written above
                // leaves them out, so it matches the number of skill records that follow.
                if (null == item.Value || item.Value.Count <= 0) { continue; }


                HKDebug.Log("table_skill id = " + item.Key);
                msg.add(item.Key);//skillId 写入
                // targetCount comes from isTargetWritten on each target's list, while the writing
                // loop below skips targets by its own null and -1 checks; the two must agree for
                // the count byte to match the records written.
                int targetCount = 0;
                foreach (var target in item.Value)
                {
                    if (isTargetWritten(target.Value)) { targetCount++; }
                }
                msg.add((byte)targetCount);
                HKDebug.Log("write table_skill id & target count = " + item.Key + "," + item.Value.Count);
                foreach (var target in item.Value)
                {
                    List<HKAttackParams> targetParams = target.Value;
                    // Only the first HKAttackParams in the list decides the target's type and id;
                    // the rest of the list only adds to the count written at the end of the
                    // record.
                    HKAttackParams param = targetParams[0];

                    if (null == param)
                    {
                        continue;
                    }

                    // Type codes: HKSpriteMonsterL 2, HKMercenL 3, HKPlayerL 1, or 4 when
                    // hunt-kill is active and the hunt-kill manager reports the player as a robot;
                    // any other target kind keeps the default 1. The as-checks run in this order,
                    // so the first match wins.
                    int targetType = 1;
                    if (null != param.target as HKSpriteMonsterL)
                    {
                        targetType = 2;
                    }
                    else if (null != param.target as HKPlayerL)
                    {
                        if (CommonTools.IsInHuntKill())
                        {
                            // The robot lookup uses param.target.Data.id, while the id sent below
                            // comes from LocalId.
                            targetType = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().GetIsRobot(param.target.Data.id) ? 4 : 1;
                        }
                        else
                        {
                            targetType = 1;
                        }

                    }
                    else if (null != param.target as HKMercenL)
                    {
                        targetType = 3;
                    }

                    int targetId = -1;
                    int.TryParse(param.target.LocalId, out targetId);

                    // Skipped targets are left out of the target-count byte written for this
                    // skill, so it matches the target records that follow.
                    if (targetId == -1)
                    {
                        continue;
                    }

                    // Each target record is a type byte, an int id, then the list size as a byte;
                    // for example, a monster with local id 37 and three params writes 2, 37, 3.
                    msg.add((byte)targetType);
                    msg.add(targetId);

                    msg.add((byte)target.Value.Count);

                    HKDebug.Log("write target info = " + targetType + ", " + targetId + "," + target.Value.Count);
                }
            }
        }

        // The whole nested structure goes out as one message, with nothing sent per skill or per
        // target.
        send(msg);
    }

    /// <summary>
    /// 100912 吃药
    /// </summary>
    public void EatHpMpPool(int _id, bool _isHp)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.HKScene_100912_EATHPMP_POOL);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.HKScene_100912_EATHPMP_POOL);
        msg.add(_id);
        // The hp flag goes through boolTobyte and is written as one byte after the int id.
        msg.add(boolTobyte(_isHp));
        send(msg);
    }

    public void HeroDead()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKNotice_101113_HERO_DEAD);
        msg.add(HKMSGCODEDEFINE.HKNotice_101113_HERO_DEAD);
        send(msg);
    }

    /// <summary>
    /// 104101 购买VIP超级礼包 
    /// </summary>
    public void VipBuySuperPakage(byte _vipLevel)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.RSP_VIP_BUY_SUPER_PACKAGE);
        msg.add(HKMSGCODEDEFINE.RSP_VIP_BUY_SUPER_PACKAGE);
        // _vipLevel is already a byte and goes out as one byte.
        msg.add(_vipLevel);

        send(msg);
    }

    /// <summary>
    /// 104102 领取VIP 日礼包
    /// </summary>
    public void VipReceiveDayReward()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.RSP_VIP_RECEIVE_DAY_REWARD);
        msg.add(HKMSGCODEDEFINE.RSP_VIP_RECEIVE_DAY_REWARD);

        send(msg);
    }

    public void VipBuyWeekPackage(byte _vipLevel)
    {
        // The week package uses the literal 104103 with the same single-byte level layout as
        // VipBuySuperPakage.
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(104103);
        msg.add(104103);
        msg.add(_vipLevel);

        send(msg);
    }

    public void reqTitleSetting(int _id)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKPlayer_103505_TileSetting);
        msg.add(HKMSGCODEDEFINE.HKPlayer_103505_TileSetting);
        // The chosen title id is written as an int.
        msg.add(_id);
        send(msg);
    }
    public void reqUpdateTitleTimeInfo()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKPlayer_103501_TileUpdateTimeInfo);
        msg.add(HKMSGCODEDEFINE.HKPlayer_103501_TileUpdateTimeInfo);
        send(msg);
    }

    /// <summary>
    /// 请求限时特惠数据类表
    /// </summary>
    public void ReqXianshitehuiItemForTypeId(int _typeId)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.Xianshitehui_104402_ReqItemForTypeId);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.Xianshitehui_104402_ReqItemForTypeId);
        msg.add(_typeId);
        send(msg);
    }

    public void ReqXianshitehuiBuyItem(int _typeId, int _itemId)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.Xianshitehui_104403_ReqBuyItem);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.Xianshitehui_104403_ReqBuyItem);
        // Type id then item id, both ints; ReqXianshitehuiBuyPack sends only the type id under its
        // own code.
        msg.add(_typeId);
        msg.add(_itemId);
        send(msg);
    }

    public void ReqXianshitehuiBuyPack(int _typeId)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.Xianshitehui_104404_ReqBuyPack);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.Xianshitehui_104404_ReqBuyPack);
        msg.add(_typeId);
        send(msg);
    }

    /// <summary>
    /// 坐骑升阶
    /// </summary>
    public void ReqMountUpStage(int _id)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.MOUNT_104502_REQ_UP_STAGE);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.MOUNT_104502_REQ_UP_STAGE);
        // The stage request narrows _id to a byte, whereas ReqMountUpStar sends its skin id as a
        // full int.
        msg.add((byte)_id);
        send(msg);
    }

    /// <summary>
    /// 坐骑升星
    /// </summary>
    public void ReqMountUpStar(int _skinId)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.MOUNT_104504_REQ_UP_STAR);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.MOUNT_104504_REQ_UP_STAR);
        msg.add(_skinId);
        send(msg);
    }

    public void ReqMountUp(int _type, int _avatarId)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.MOUNT_104505_REQ_UP);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.MOUNT_104505_REQ_UP);
        // _type is written as one byte and _avatarId as a full int.
        msg.add((byte)_type);
        msg.add(_avatarId);
        send(msg);
    }

    public void ReqSceneMountUp(int _type, int _isShowTip = 1)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKMsgCodeDefine.MOUNT_104506_REQ_SCENEUP);
        msg.add(HKMSGCODEDEFINE.HKMsgCodeDefine.MOUNT_104506_REQ_SCENEUP);
        msg.add((byte)_type);
        // _isShowTip defaults to 1, so callers that omit it send 1; it is narrowed to a byte like
        // _type.
        msg.add((byte)_isShowTip);
        send(msg);
    }

    public void ReqUpStage()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(104507);
        msg.add(104507);
        send(msg);
    }

    public void ReqSceneChange(int sceneId)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKSCENE_100012_REQ_ENTER_SCENE);
        msg.add(HKMSGCODEDEFINE.HKSCENE_100012_REQ_ENTER_SCENE);
        // The target scene id is written as an int after the enter-scene code.
        msg.add(sceneId);
        send(msg);
    }

    public void MainCityLeave()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKSCENE_103001_REQ_LEAVE);
        msg.add(HKMSGCODEDEFINE.HKSCENE_103001_REQ_LEAVE);
        send(msg);
    }

    /// <summary>
    /// 获取自己的积分信息、排行榜 jf 和排行信息
    /// </summary>
    public void GetTaiTanSelfJiFenAndRand()
    {
        // This overload takes no arguments and sends code 102908. The byte overload below shares
        // the name but sends 102909 with the byte, so choosing the overload chooses the message.
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKARENA_102908_GET_SCORE_AND_RAND);
        msg.add(HKMSGCODEDEFINE.HKARENA_102908_GET_SCORE_AND_RAND);
        send(msg);
    }

    /// <summary>
    /// 获取排行榜数据
    /// </summary>
    public void GetTaiTanSelfJiFenAndRand(byte _id)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKARENA_102909_GET_RAND_LIST);
        msg.add(HKMSGCODEDEFINE.HKARENA_102909_GET_RAND_LIST);
        msg.add(_id);
        send(msg);
    }

    /// <summary>
    /// 请求获取现在的目标领取信息
    /// </summary>
    public void GetTaiTanMuBiaoAwardlist()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKARENA_102910_GET_MAIN_AWARD);
        msg.add(HKMSGCODEDEFINE.HKARENA_102910_GET_MAIN_AWARD);
        send(msg);
    }
    /// <summary>
    /// 扫荡信息
    /// </summary>
    public void GetTaiTanSaoDang(byte _num = 1)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKARENA_102911_GET_SAO_DANG);
        msg.add(HKMSGCODEDEFINE.HKARENA_102911_GET_SAO_DANG);
        // _num defaults to 1, so a call with no argument writes 1.
        msg.add(_num);
        send(msg);
    }

    /// <summary>
    /// 领取奖励
    /// </summary>
    /// <param name="_taskId">Task identifier.</param>
    public void GetTaskXuanShangReward(int _taskId)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKTask_100862_GetXuanShangTaskReward);
        msg.add(HKMSGCODEDEFINE.HKTask_100862_GetXuanShangTaskReward);
        // The task id is narrowed to a 16-bit short: values from -32768 to 32767 pass unchanged,
        // while 40000 would go out as -25536.
        msg.add((short)_taskId);
        send(msg);
    }

    public void GetFashionRebirthGoods()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKFASHIONDEIFE_105201_REQ_REBIRTH);
        msg.add(HKMSGCODEDEFINE.HKFASHIONDEIFE_105201_REQ_REBIRTH);
        // Logs after the message is built, just before it is sent.
        HKDebug.Log("GetFashionRebirthGoods");
        send(msg);
    }

    public void ReqFashionRebirthFromBtn(int fashion_id)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKFASHIONDEIFE_105202_REQ_REBIRTH);
        msg.add(HKMSGCODEDEFINE.HKFASHIONDEIFE_105202_REQ_REBIRTH);
        msg.add(fashion_id);
        HKDebug.Log("ReqFashionRebirth");
        send(msg);
    }

    /// <summary>
    /// 101121 破坏封牌
    /// </summary>
    public void ReqFangPai()
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKRequest_101121_CLEAR_FANGPAI);
        msg.add(HKMSGCODEDEFINE.HKRequest_101121_CLEAR_FANGPAI);
        send(msg);
    }

    /// <summary>
    /// 阴间地牢 105301 请求进入塔
    /// </summary>
    public void RequestEnterTowerUI(byte towerType)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKTOWER_105301_REQUEST_ENTER_TOWERUI);
        msg.add(HKMSGCODEDEFINE.HKTOWER_105301_REQUEST_ENTER_TOWERUI);
        // towerType is a byte written straight after the code.
        msg.add(towerType);
        send(msg);
    }
    /// <summary>
    /// 阴间地牢 105302 请求最大排名角色数据内容
    /// </summary>
    public void RequestBestRecordRoleInfo(int id)
    {
        HKDebug.LogBlue(" 炼狱之塔 请求最佳角色数据：id" + id);
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKTOWER_105302_REQUEST_BEST_RECORD_ROLE_INFO);
        msg.add(HKMSGCODEDEFINE.HKTOWER_105302_REQUEST_BEST_RECORD_ROLE_INFO);
        msg.add(id);
        send(msg);
    }
    /// <summary>
    /// 阴间地牢 105303 请求进入塔
    /// </summary>
    public void RequestEnterTower(byte towerType, byte type)
    {
        HKDebug.LogBlue("炼狱之塔 进入塔请求105303：塔类型：" + towerType +"模式：" + type);
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKTOWER_105303_REQUEST_ENTER_TOWER);
        msg.add(HKMSGCODEDEFINE.HKTOWER_105303_REQUEST_ENTER_TOWER);
        msg.add(towerType);
        msg.add(type);
        send(msg);
    }
    /// <summary>
    /// 阴间地牢 105304 请求退出塔
    /// </summary>
    public void SignOutTower(byte towerType,byte type ,long hurt)
    {
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKTOWER_105304_REQUEST_EXIT_TOWER);
        msg.add(HKMSGCODEDEFINE.HKTOWER_105304_REQUEST_EXIT_TOWER);
        // Order is tower type byte, mode byte, then hurt as a 64-bit long; the log runs after the
        // fields are added and before send.
        msg.add(towerType);
        msg.add(type);
        msg.add(hurt);
        HKDebug.LogBlue(" 炼狱之塔 发送胜利105304towerType:" + towerType + "type:" + type + "hurt:" + hurt);
        send(msg);
    }
    /// <summary>
    /// 阴间地牢 105306 请求再次进入塔
    /// </summary>
    public void RequestEnterTowerAgain(byte towerType,byte type)
    {
        HKDebug.LogBlue(" 炼狱之塔 再次进入塔105306towerType:" + towerType + "type:" + type);
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKTOWER_105306_REQUEST_ENTER_TOWER_AGAIN);
        msg.add(HKMSGCODEDEFINE.HKTOWER_105306_REQUEST_ENTER_TOWER_AGAIN);
        msg.add(towerType);
        msg.add(type);
        send(msg);
    }
    /// <summary>
    /// 阴间地牢 105310 请求重置
    /// </summary>
    public void RequestDarkTowerReset(byte towerType,byte type)
    {
        HKDebug.LogBlue(" 炼狱之塔 重置 105310 towerType:" + towerType + "type:" + type);
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKTOWER_105310_REQUEST_DARK_TOWER_RESET);
        msg.add(HKMSGCODEDEFINE.HKTOWER_105310_REQUEST_DARK_TOWER_RESET);
        // The again, reset and sweep requests repeat the tower-type-then-mode byte layout of
        // RequestEnterTower; only the code differs.
        msg.add(towerType);
        msg.add(type);
        send(msg);
    }
    /// <summary>
    /// 阴间地牢 105311 请求扫荡
    /// </summary>
    public void RequestDarkTowerSweep(byte towerType, byte type)
    {
        HKDebug.LogBlue(" 炼狱之塔 扫荡 105311towerType:" + towerType  + "type:" + type);
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(HKMSGCODEDEFINE.HKTOWER_105311_REQUEST_DARK_TOWER_SWEEP);
        msg.add(HKMSGCODEDEFINE.HKTOWER_105311_REQUEST_DARK_TOWER_SWEEP);
        msg.add(towerType);
        msg.add(type);
        send(msg);
    }

    /// <summary>
    /// 发送无参数的协议
    /// </summary>
    public void SendNoPara(int _msgID)
    {
        // The caller supplies the code, so this one method can send any request whose body is just
        // the code.
        VelbeLio.HKMessageBean msg = VelbeLio.HKMessageBean.Instance(_msgID);
        // The leading field is read back from the bean's commandId rather than repeating _msgID,
        // unlike the other methods here, which pass the same constant twice.
        msg.add(msg.commandId);
        send(msg);
    }
}
