/*
 * Builds and sends the client's outgoing request messages for instances, skills, friends, mail,
 * chat, the turntable and tasks. Most methods get an HKMessageBean from HKMessageBean.Instance
 * with a command id, append that same id as the first field, then append payload fields in a fixed
 * order and width (short, byte, int, float or string), and hand the bean to send. The order and
 * the casts of the add calls are the message layout, so changing either changes what the receiver
 * must read. The two leave methods also read shared play state from HKGuanQiaPlay.Instance.data
 * and the hero from HKSpriteManager, and they reset the hero's spell-play dictionary as a side
 * effect. Some turntable requests first check HKNetManager's connection state and do nothing when
 * it reports disconnected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using VelbeLio;
using XLua;
using XLuaTest;

/// <summary>
/// 请求消息申明管理器.
/// </summary>
public partial class HKRequestManager : IHKRequestManager
{
    /// <summary>
    /// Yes/no dialog callback: only a yes answer logs and calls Application.Quit, and a no answer
    /// returns without doing anything.
    /// </summary>
    private void IsErrorSceneCallback(bool isYes, object param)
    {
        if (isYes)
        {
            HKDebug.Log("退出游戏");
            Application.Quit();
        }
    }

    /// <summary>
    /// Builds message 101120 in this order: the leading command field, an optional random short,
    /// pass time, the ShengWu HP percentage (0 when there is none), the picked-up item pairs, and
    /// then the same spell id and interval tail as reqInsatanceLeave.
    /// </summary>
    public void reqInsatanceShouHuLeave(int instanceId)
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101120);//组装测试消息
        // Unlike the other builders here, the leading field is taken from the bean's commandId and
        // not from a literal.
        n_HkRaw.add(n_HkRaw.commandId);
        // When RandomSeed is on, an extra short follows the command field, so the position of
        // every later field depends on this flag.
        if (HKDevSystemConfig.RandomSeed)
        {
            n_HkRaw.add(HKRandom.NextShort());
        }
        GuanQiaPlayData data = HKGuanQiaPlay.Instance.data;
        // PassTime is narrowed to a 16-bit short here.
        n_HkRaw.add((short)data.PassTime);//1.通关时间
        if (HKGuanQiaPlay.Instance.ShengWu == null)
        {
            n_HkRaw.add(0);
        }
        else
        {
            HKSpriteShengWu n_HkSpriteShengWu = HKGuanQiaPlay.Instance.ShengWu.GetComponent<HKSpriteShengWu>();
            // HP is taken as a percentage of hp_max in float and rounded up. For example, HP 350
            // of 1000 gives 35.0, which is sent as 35. HP 1 of 1000 gives 0.1, and CeilToInt turns
            // that into 1, so a small positive HP still reports at least 1.
            float hpValue = n_HkSpriteShengWu.Data.HP / (n_HkSpriteShengWu.Data.hp_max * 1.0f) * 100;
            n_HkRaw.add((int)Mathf.CeilToInt(hpValue));
        }
        // The item count goes out as one byte before the id/num pairs, so the reader knows how
        // many pairs follow; the byte can hold 0–255.
        n_HkRaw.add((byte)data.PickUpDraops.Count);
        foreach (Item item in data.PickUpDraops)
        {
            HKDebug.Log("提交的物品： " + item.id + "数量:" + item.num, "iphone6");
            n_HkRaw.add(item.id);
            n_HkRaw.add(item.num);
        }

        int spellId = 0;
        // These defaults are sent when there is no hero or no usable spell result: spell id 0 and
        // Int32.MaxValue.
        int interval = Int32.MaxValue;
        if (null != HKSpriteManager.GetInstance().Hero)
        {
            // GetMinSpellByDic must return exactly two entries, [spellId, interval]. A null array
            // or any other length leaves the defaults in place.
            int[] spellArr = HKSpriteManager.GetInstance().Hero.GetMinSpellByDic();
            if (spellArr != null && spellArr.Length == 2)
            {
                spellId = spellArr[0];
                interval = spellArr[1];
            }
            // The reset runs after the read, whether or not the array was usable, so each send
            // uses up the recorded spell-play data.
            HKSpriteManager.GetInstance().Hero.ResetSpellPlayDic();
            // Half of the cooldown reduction, truncated toward zero, is taken off the interval.
            // For example, reduceCD 5 gives 2.5, which becomes 2, and 3.7 gives 1.85, which
            // becomes 1. The lookup still runs with spell id 0 when no spell was found.
            float reduceCD = HKSpriteManager.GetInstance().Hero.GetReduceCDBySkillId(spellId);
            if (reduceCD != 0)
            {
                int temp = (int)(reduceCD / 2);
                interval -= temp;
            }

        }
        n_HkRaw.add(spellId);
        n_HkRaw.add(interval);
        HKDebug.LogBlue("发送了离开申请  spellId = " + spellId + "    interval = " + interval);
        send(n_HkRaw);
    }

    /// <summary>
    /// Builds message 101102: the command, an optional random short, and the pass flag. Only when
    /// the flag is 1 does the result block follow: pass time as a short, the injured, death and
    /// combo counts, then the item pairs. The spell id and interval tail is sent in every case.
    /// </summary>
    public void reqInsatanceLeave(int instanceId)
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101102);//组装测试消息
        n_HkRaw.add((int)(101102));
        if (HKDevSystemConfig.RandomSeed)
        {
            n_HkRaw.add(HKRandom.NextShort());
        }
        GuanQiaPlayData data = HKGuanQiaPlay.Instance.data;
        n_HkRaw.add(data.isPassCensorship);
        // Any flag value other than 1 skips the whole block, so the spell fields come directly
        // after the flag.
        if (data.isPassCensorship == 1)
        {
            n_HkRaw.add((short)data.PassTime);//1.通关时间
            n_HkRaw.add(data.HeroInjuredNum);
            n_HkRaw.add(data.HeroDeathNum);
            n_HkRaw.add(data.ComboCountNum);
            n_HkRaw.add((byte)data.PickUpDraops.Count);
            foreach (Item item in data.PickUpDraops)
            {
                HKDebug.Log("提交的物品： " + item.id + "数量:" + item.num, "iphone6");
                n_HkRaw.add(item.id);
                n_HkRaw.add(item.num);
            }
        }
        // These steps, defaults and the dictionary reset are the same as the spell tail of
        // reqInsatanceShouHuLeave.
        int spellId = 0;
        int interval = Int32.MaxValue;
        if (null != HKSpriteManager.GetInstance().Hero)
        {
            int[] spellArr = HKSpriteManager.GetInstance().Hero.GetMinSpellByDic();
            if (spellArr != null && spellArr.Length == 2)
            {
                spellId = spellArr[0];
                interval = spellArr[1];
            }
            HKSpriteManager.GetInstance().Hero.ResetSpellPlayDic();
            float reduceCD = HKSpriteManager.GetInstance().Hero.GetReduceCDBySkillId(spellId);
            if (reduceCD != 0)
            {
                int temp = (int)(reduceCD / 2);
                interval -= temp;
            }

        }
        n_HkRaw.add(spellId);
        n_HkRaw.add(interval);
        HKDebug.LogBlue("发送了离开申请  spellId = " + spellId + "    interval = " + interval);
        send(n_HkRaw);
    }

    // 请求装备材料副本
    public void reqQuickAttack(int _instanceId, int _configId, int _attackNum)
    {
        // Layout: the command int, then the instance id and config id, each narrowed to a short,
        // then the attack count as one byte (0–255).
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101110);//组装测试消息
        n_HkRaw.add((int)(101110));
        n_HkRaw.add((short)_instanceId);
        n_HkRaw.add((short)_configId);
        n_HkRaw.add((byte)_attackNum);

        send(n_HkRaw);
    }

    public void reqQuickAttack_Elite()
    {
        // Carries nothing beyond the command field.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101114);
        n_HkRaw.add((int)(101114));
        send(n_HkRaw);
    }

    public void reqBuyInstanceTimes(int _instanceId)
    {
        // The instance id is narrowed to a short, so only values in -32768..32767 arrive
        // unchanged.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101112);//组装测试消息
        n_HkRaw.add((int)(101112));
        n_HkRaw.add((short)_instanceId);

        send(n_HkRaw);
    }

    public void GetInstanceStarsBox(int _id)
    {
        // Unlike the instance ids in the neighbouring requests, this id is sent as a full int.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101115);//组装测试消息
        n_HkRaw.add((int)(101115));
        n_HkRaw.add((int)_id);

        send(n_HkRaw);
    }

    public void InstanceOfLeague()
    {
        // Command-only request.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101117);//组装测试消息
        n_HkRaw.add((int)(101117));

        send(n_HkRaw);
    }

    public void InstanceOfBestPass(int _instanceId)
    {
        // The instance id is narrowed to a short, as in reqBuyInstanceTimes.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101118);//组装测试消息
        n_HkRaw.add((int)(101118));
        n_HkRaw.add((short)_instanceId);
        send(n_HkRaw);
    }
    public void reqMercenLBornInInstance(int _mercenLServerId)
    {
        // Both mercenary messages log a line and then send the server id as a full int under
        // separate commands.
        HKDebug.LogBlue("To服务器：佣兵出生");
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101213);//组装测试消息
        n_HkRaw.add((int)(101213));
        n_HkRaw.add(_mercenLServerId);
        send(n_HkRaw);
    }

    public void reqMercenLDeadInInstace(int _mertcenLServerId)
    {
        HKDebug.LogBlue("To服务器：佣兵死亡");
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101214);//组装测试消息
        n_HkRaw.add((int)(101214));
        n_HkRaw.add(_mertcenLServerId);
        send(n_HkRaw);
    }
    /// <summary>
    /// 清除镶嵌
    /// </summary>
    public void SkillClearInlay()
    {
        // Command-only request; SkillRecommendInlay below has the same shape under its own id.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100310);
        n_HkRaw.add((int)(100310));
        send(n_HkRaw);
    }

    /// <summary>
    /// 智能镶嵌符文
    /// </summary>
    public void SkillRecommendInlay()
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100309);
        n_HkRaw.add((int)(100309));
        send(n_HkRaw);
    }

    /// <summary>
    /// 技能升级
    /// </summary>
    /// <param name="_killId"></param> id
    /// <param name="_autoUpgrade"></param> 自动升级
    public void SkillUpgrade(int _killId, bool _autoUpgrade)
    {
        // The skill id is sent as a short, followed by the auto-upgrade flag converted by
        // boolTobyte.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100303);
        n_HkRaw.add((int)(100303));
        n_HkRaw.add((short)_killId);
        n_HkRaw.add(boolTobyte(_autoUpgrade));
        send(n_HkRaw);
    }

    /// <summary>
    /// 技能按键设置
    /// </summary>
    public void SkillKeyChange(int _killId, int _keyIndex)
    {
        // The key index is narrowed to a single byte after the short skill id.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100308);
        n_HkRaw.add((int)(100308));
        n_HkRaw.add((short)_killId);
        n_HkRaw.add((byte)_keyIndex);
        send(n_HkRaw);
    }

    /// <summary>
    /// 符文镶嵌
    /// </summary>
    public void SpellINLayRune(int _spellId, int _runeId)
    {
        // Here the spell id goes out as a full int, while the rune id is a short.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100324);
        n_HkRaw.add((int)(100324));
        n_HkRaw.add(_spellId);
        n_HkRaw.add((short)_runeId);
        send(n_HkRaw);
    }

    /// <summary>
    /// 符文拆除
    /// </summary>
    public void SpellRemoveRune(int _spellId, int _runeId, int _keyIndex)
    {
        // Unlike SpellINLayRune, the spell id is narrowed to a short, and it is followed by the
        // rune id as a short.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100325);
        n_HkRaw.add((int)(100325));
        n_HkRaw.add((short)_spellId);
        n_HkRaw.add((short)_runeId);
        send(n_HkRaw);
    }

    /// <summary>
    /// 被动升级
    /// </summary>
    /// <param name="_id"></param>被动Id
    /// <param name="_autoUpgrade"></param>自动升级
    public void PassiveUpgrade(int _id, bool _autoUpgrade)
    {
        // Same layout as SkillUpgrade (short id, then flag byte) under command 100313.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100313);
        n_HkRaw.add((int)(100313));
        n_HkRaw.add((short)_id);
        n_HkRaw.add(boolTobyte(_autoUpgrade));
        send(n_HkRaw);
    }
    /// <summary>
    /// -------------请求剩余技能点------------------
    /// </summary>
    public void GetSkillPointUpdateTime()
    {
        // The unadorned literal resolves to the same int overload of add as the (int) cast used
        // elsewhere, so the field is still four bytes.
        HKMessageBean hk = HKMessageBean.Instance(100307);
        hk.add(100307);
        send(hk);
    }
    public void SKILL_TriggerXuechi(int _skillId)
    {
        // The skill id is sent as a full int.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100326);
        n_HkRaw.add(100326);
        n_HkRaw.add(_skillId);
        send(n_HkRaw);

    }

    /// <summary>
    /// 请求好友列表
    /// </summary>
    public void ReqFriendsListDataByTab(byte _tab)
    {
        // The tab is sent as one byte after the command.
        HKMessageBean hk = HKMessageBean.Instance(103701);
        hk.add(103701);
        hk.add(_tab);//1=我的好友  2=仇人名单 3=黑名单
        send(hk);
    }
    /// <summary>
    /// 请求加好友 byName
    /// </summary>
    public void ReqMakingFriendByName(List<string> playerNameList)
    {
        // The name and id variants share command 103702 and differ only in the mode byte: 1 means
        // names follow and 0 means ids. After that come a count byte and the entries in list
        // order. An empty list sends count 0 and no entries, and a null list throws at Count
        // before anything is sent.
        HKMessageBean hk = HKMessageBean.Instance(103702);
        hk.add(103702);
        hk.add((byte)1);
        hk.add((byte)playerNameList.Count);
        for (int i = 0; i < playerNameList.Count; i++)
        {
            hk.add(playerNameList[i]);
        }
        send(hk);
    }
    /// <summary>
    /// 请求添加好友 byId
    /// </summary>
    public void ReqMakingFriendByID(List<int> playerIdList)
    {
        // Mode byte 0 means each entry that follows is a full int id.
        HKMessageBean hk = HKMessageBean.Instance(103702);
        hk.add(103702);
        hk.add((byte)0);
        hk.add((byte)playerIdList.Count);
        for (int i = 0; i < playerIdList.Count; i++)
        {
            hk.add(playerIdList[i]);
        }
        send(hk);
    }

    /// <summary>
    /// 加好友的回执消息
    /// </summary>
    public void ReqMakingFriendHandler(byte _result, List<int> playerIdList)
    {
        // Layout: result byte, count byte, then each id as an int.
        HKMessageBean hk = HKMessageBean.Instance(103703);
        hk.add(103703);
        hk.add(_result);//申请结果 0=同意 1=拒绝
        hk.add((byte)playerIdList.Count);
        for (int i = 0; i < playerIdList.Count; i++)
        {
            hk.add(playerIdList[i]);
        }
        send(hk);
    }
    public void ReqMakingFriendHandlerAll(byte _result)
    {
        // Sends only the single result byte after the command.
        HKMessageBean hk = HKMessageBean.Instance(103716);
        hk.add(103716);
        hk.add(_result);//申请结果 0=忽略第一条 1=忽略全部
        send(hk);
    }
    /// <summary>
    /// 拉入黑名单(仇人名单) byId
    /// </summary>
    public void ReqForbiddenById(List<int> playerIdList)
    {
        // Uses the same mode-byte scheme as the friend requests, 0 for ids and 1 for names,
        // followed by a count byte.
        HKMessageBean hk = HKMessageBean.Instance(103704);
        hk.add(103704);
        hk.add((byte)0);
        hk.add((byte)playerIdList.Count);
        for (int i = 0; i < playerIdList.Count; i++)
        {
            hk.add(playerIdList[i]);
        }
        send(hk);
    }
    /// <summary>
    /// 拉入黑名单(仇人名单) byName
    /// </summary>
    public void ReqForbiddenByName(List<string> playerNameList)
    {
        // Mode 1 means the count byte is followed by player names as strings.
        HKMessageBean hk = HKMessageBean.Instance(103704);
        hk.add(103704);
        hk.add((byte)1);
        hk.add((byte)playerNameList.Count);
        for (int i = 0; i < playerNameList.Count; i++)
        {
            hk.add(playerNameList[i]);
        }
        send(hk);
    }
    /// <summary>
    /// 删除好友 byID
    /// </summary>
    public void ReqDeleteFriendById(List<int> playerIdList)
    {
        // Deletion by id uses mode 0 under 103705; the name variant below uses mode 1 under the
        // same command.
        HKMessageBean hk = HKMessageBean.Instance(103705);
        hk.add(103705);
        hk.add((byte)0);
        hk.add((byte)playerIdList.Count);
        for (int i = 0; i < playerIdList.Count; i++)
        {
            hk.add(playerIdList[i]);
        }
        send(hk);
    }
    /// <summary>
    /// 删除好友 byName
    /// </summary>
    public void ReqDeleteFriendByName(List<string> playerNameList)
    {
        HKMessageBean hk = HKMessageBean.Instance(103705);
        hk.add(103705);
        hk.add((byte)1);
        hk.add((byte)playerNameList.Count);
        for (int i = 0; i < playerNameList.Count; i++)
        {
            hk.add(playerNameList[i]);
        }
        send(hk);
    }
    /// <summary>
    /// 从黑名单（仇人名单）中移除
    /// </summary>
    public void ReqDeleteForbiddenById(int playerID)
    {
        // Sends a single int id with no mode or count byte, unlike the list-based blacklist
        // request.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(103710);
        n_HkRaw.add((int)(103710));
        n_HkRaw.add(playerID);
        send(n_HkRaw);
    }

    /// <summary>
    /// -----------请求赠送SP界面的相关信息----------
    /// </summary>
    public void ReqFriendsListGetSp()
    {
        // Command-only request.
        HKMessageBean hk = HKMessageBean.Instance(103707);
        hk.add(103707);
        send(hk);
    }

    /// <summary>
    /// --------------赠送sp-------------------
    /// </summary>
    public void ReqGiveSpById(int playerID)
    {
        // The target player id follows as a full int.
        HKMessageBean hk = HKMessageBean.Instance(103706);
        hk.add(103706);
        hk.add(playerID);
        send(hk);
    }

    /// <summary>
    /// 请求推荐列表的内容
    /// </summary>
    public void ReqAutoMakingFriendList()
    {
        // Command-only request.
        HKMessageBean hk = HKMessageBean.Instance(103709);
        hk.add(103709);
        send(hk);
    }

    /// <summary>
    /// 读邮件
    /// </summary>
    public void ReadEmail(int _id)
    {
        // The email requests that take an id (read, delete, detail) send it as a full int.
        // Read-all, clear-all and first-open send only the command.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100702);
        n_HkRaw.add((int)(100702));
        n_HkRaw.add(_id);
        send(n_HkRaw);
    }

    public void ReadAllEmail()
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100705);
        n_HkRaw.add((int)(100705));
        send(n_HkRaw);
    }

    public void ClearAllEmail()
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100706);
        n_HkRaw.add((int)(100706));
        send(n_HkRaw);
    }

    public void FirstOpenEmail()
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100707);
        n_HkRaw.add((int)(100707));
        send(n_HkRaw);
    }

    public void DeleteOneEmail(int _id)
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100709);
        n_HkRaw.add((int)(100709));
        n_HkRaw.add(_id);
        send(n_HkRaw);
    }

    public void reqEmailDetailInfo(int _id)
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100708);
        n_HkRaw.add((int)(100708));
        n_HkRaw.add(_id);
        send(n_HkRaw);
    }

    /// <summary>
    /// 发送聊天信息接口
    /// </summary>
    /// <param name="chatChannel">聊天频道</param>
    /// <param name="receiveId">私聊对象的ID</param>
    /// <param name="receiveName">私聊对象的名字</param>
    /// <param name="chatType">聊天类型</param>
    /// <param name="content">传过去的文本 固定为字符串类型</param>
    public void SendChatMessage(HKSocialDefine.ChatChannel chatChannel, int receiveId, string receiveName, HKSocialDefine.ChatType chatType, object content)
    {
        // Layout: command, channel byte, a recipient block for the Private channel only, chat type
        // byte, then a payload that depends on the type.
        HKMessageBean hkMessage = HKMessageBean.Instance(101011);
        hkMessage.add(101011);

        //如果玩家发私聊那么发送给哪个频道
        hkMessage.add((byte)((int)chatChannel));
        //如果是向某一个玩家进行私聊，那么服务器需要知道该玩家的ID 才可以进行转发
        if (chatChannel == HKSocialDefine.ChatChannel.Private)
        {
            // A positive id takes priority over the name; an id of 0 or below falls back to the
            // name.
            if (receiveId > 0)
            {
                hkMessage.add((byte)1);//用玩家的ID 进行聊天
                hkMessage.add(receiveId);
            }
            else
            {
                // With neither an id nor a name, the method returns before send, so the partly
                // built bean is never sent.
                if (string.IsNullOrEmpty(receiveName))
                {
                    HKDebug.Log("============= 私聊对象既没有玩家ID 也没有玩家名字");
                    return;
                }
                hkMessage.add((byte)0);//用名字进行聊天
                hkMessage.add(receiveName);
            }
        }

        //玩家发送的聊天信息的类型
        hkMessage.add((byte)((int)chatType));

        // The content must match the chat type: a string for NormalChat and Voice, a boxed int for
        // ItemData, or the cast throws InvalidCastException. TeamInvite and unlisted types end the
        // message at the type byte.
        switch (chatType)
        {
            //普通聊天
            case HKSocialDefine.ChatType.NormalChat:
                hkMessage.add((string)content);
                break;
            //物品数据
            case HKSocialDefine.ChatType.ItemData:
                hkMessage.add((int)content);
                break;
            //组队邀请
            case HKSocialDefine.ChatType.TeamInvite:
                break;
            //语音字符串
            case HKSocialDefine.ChatType.Voice:
                hkMessage.add((string)content);
                break;
            default:
                break;
        }
        send(hkMessage);
    }


    // 添加联系人
    public void AddLinkMan(int _id)
    {
        // Adding and deleting a contact both send the id as an int, under different commands.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101006);
        n_HkRaw.add((int)(101006));
        n_HkRaw.add(_id);
        send(n_HkRaw);
    }

    // 删除联系人
    public void DeleteLinkMan(int _id)
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101004);
        n_HkRaw.add((int)(101004));
        n_HkRaw.add(_id);
        send(n_HkRaw);
    }

    /// <summary>
    /// 退出副本回城
    /// </summary>
    /// <param name="enterInstancePos">Enter instance position.</param>
    public void reqinstanceGoCity(Vector3 enterInstancePos, HKInstanceToCityOpenWinDefine.type _type, int _winType)
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101105);//组装测试消息
        n_HkRaw.add((int)101105);
        // The position goes out as three floats in x, y, z order, followed by the type as a byte
        // and the window type as an int.
        n_HkRaw.add(enterInstancePos.x);
        n_HkRaw.add(enterInstancePos.y);
        n_HkRaw.add(enterInstancePos.z);
        // These string copies feed only the log line and do not change the message.
        string x = enterInstancePos.x + string.Empty;
        string y = enterInstancePos.y + string.Empty;
        string z = enterInstancePos.z + string.Empty;
        HKDebug.Log(string.Format("101105:{0}", x + "==" + y + "=" + z));
        n_HkRaw.add((byte)((int)_type));
        n_HkRaw.add(_winType);
        send(n_HkRaw);
    }

    /// <summary>
    /// 请求再次挑战当前副本
    /// </summary>
    public void reqInstanceTryAgain()
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101108);//组装测试消息
        n_HkRaw.add((int)(101108));
        send(n_HkRaw);
    }

    /// <summary>
    /// 请求副本复活.deadSpriteId 待复活的角色ID 
    /// </summary>
    public void reqInstanceReBorn(int deadSpriteId = 0)
    {
        HKDebug.Log("101109请求复活");
        // When called without an argument, the id field is sent as 0.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101109);//组装测试消息
        n_HkRaw.add((int)(101109));
        n_HkRaw.add(deadSpriteId);
        send(n_HkRaw);
    }

    //发送更改组队元素
    public void ReqChangeElement(byte element)
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100605);
        n_HkRaw.add((int)(100605));
        // The element is sent as one byte.
        n_HkRaw.add(element);
        send(n_HkRaw);
    }

    //发送请求领取装备葬湮祭坛奖励
    public void ReqGetGatherEquipReward(byte id)
    {
        // 100521 is a guess: the code names no id (the next free one after the item requests).
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100521);
        // The id is sent as a single byte after the command.
        n_HkRaw.add((int)(100521));
        n_HkRaw.add(id);
        send(n_HkRaw);
    }

    /// <summary>
    /// 请求其他玩家英雄详情
    /// </summary>
    /// <param name="heroId">请求玩家英雄ID</param>
	/// <param name="showType">ID</param>
    public void reqOtherHeroInfoData(int heroId, int showType = 0)
    {
        // The hero id is a full int; showType is narrowed to a byte and defaults to 0.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101900);//组装测试消息
        n_HkRaw.add((int)(101900));
        n_HkRaw.add(heroId);
        n_HkRaw.add((byte)showType);
        send(n_HkRaw);
    }

    /// <summary>
    /// 请求玩家点赞
    /// </summary>
    /// <param name="heroId">请求玩家英雄ID</param>
    public void reqOtherHeroInfoVibrate(int heroId)
    {
        // The hero id is sent as a full int.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(101901);//组装测试消息
        n_HkRaw.add((int)(101901));
        n_HkRaw.add(heroId);
        send(n_HkRaw);
    }

    #region 转盘升级请求
    /// <summary>
    /// 请求转盘升级
    /// </summary>
    public void reqTurnedUpgrade(HKSpriteDefine.HKPlayerState _hkHeroState, int _id)
    {
        HKMessageBean n_HkRaw = null;
        // Sends only when getConnectState reports connected. Otherwise it returns without
        // building, logging or sending anything.
        if (HKNetManager.GetInstance().getConnectState())
        {
            n_HkRaw = HKMessageBean.Instance(105002);//组装
            n_HkRaw.add((int)(105002));
            n_HkRaw.add((byte)_hkHeroState);
            n_HkRaw.add(_id);
            HKDebug.LogOrange("发送了:" + (105002));
            send(n_HkRaw);
        }
    }

    public void reqTurnedSpellUpgrade(int _spellID)
    {
        HKMessageBean n_HkRaw = null;
        if (HKNetManager.GetInstance().getConnectState())
        {
            // Uses the same connection check; the spell id is sent as an int.
            n_HkRaw = HKMessageBean.Instance(105005);//组装
            n_HkRaw.add((int)(105005));
            n_HkRaw.add((int)_spellID);
            send(n_HkRaw);
        }
    }

    /// <summary>
    /// 设置转盘栏位
    /// </summary>
    public void reqSetSateColumn(HKSpriteDefine.HKPlayerState _hkHeroState, byte _columnIndex)
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(105003);//组装
        // Here the column index comes before the state, the reverse of reqTurnedUpgrade, where the
        // state is first; both are single bytes.
        n_HkRaw.add(105003);
        n_HkRaw.add(_columnIndex);
        n_HkRaw.add((byte)_hkHeroState);
        send(n_HkRaw);
    }

    /// <summary>
    /// 转盘一建升级全部
    /// </summary>
    public void reqTurnedYiJianSehngXing(HKSpriteDefine.HKPlayerState _hkHeroState)
    {
        // Sent without the connection check that reqTurnedUpgrade uses; the state follows as one
        // byte.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(105007);//组装
        n_HkRaw.add((int)(105007));
        n_HkRaw.add((byte)_hkHeroState);
        send(n_HkRaw);
    }

    /// <summary>
    /// 转盘一键升级技能点
    /// </summary>
    public void reqTurnedYiJianSehngJi(int skillID)
    {
        HKMessageBean n_HkRaw = HKMessageBean.Instance(105008);//组装
        // The skill id is sent as a full int.
        n_HkRaw.add(105008);
        n_HkRaw.add((int)skillID);
        send(n_HkRaw);
    }
    /// <summary>
    /// 保存当前ID
    /// </summary>
    public void reqTurnedSaveId(int _id)
    {
        HKMessageBean n_HkRaw = null;
        // Uses the same connection gate as reqTurnedUpgrade; the id is sent as an int.
        if (HKNetManager.GetInstance().getConnectState())
        {
            n_HkRaw = HKMessageBean.Instance(105006);//组装
            n_HkRaw.add((int)(105006));

            n_HkRaw.add(_id);

            send(n_HkRaw);
        }
    }
    #endregion


    public void TaskAccept(int _id)
    {
        HKDebug.LogOrange("接取任务 = " + _id);
        // Logs the task id and then narrows it to a short for the message.
        HKMessageBean n_HkRaw = HKMessageBean.Instance(100803);
        n_HkRaw.add((int)(100803));
        n_HkRaw.add((short)_id);
        send(n_HkRaw);
    }
}
