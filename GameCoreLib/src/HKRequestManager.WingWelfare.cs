/*
 * Builds client-to-server request messages for many game features and hands each one to send.
 * Every method follows the same path. HKMessageBean.Instance is called with a command id, the
 * command id is added again as the first field, and the method's arguments are then added in a
 * fixed order before send is called. No fields are declared here, and no method reads anything
 * left by another, so each request is built from its own arguments alone. SendParams is the one
 * generic builder; it takes the command id and boxed values at run time instead of typed
 * parameters.
 */
using System.Security.Cryptography;
using System.Collections.Generic;
using VelbeLio;
using XLua;
using CatLib;

public partial class HKRequestManager : IHKRequestManager
{
    //反射用
    public  void SendParams(int _msgID, params object[] _values )
    {
        // Builds a message from values known only at run time: each element of _values goes
        // through AddObject, which receives object rather than a typed add overload, so how each
        // value is written is decided inside AddObject. Called with no extra arguments, the
        // message carries only the command id. Passing null explicitly for the array makes
        // _values.Length throw a NullReferenceException before anything is sent.
        HKMessageBean _bean        =     HKMessageBean.Instance(_msgID);
        // Writes the id the bean was created with as the first field, reading it back from the
        // bean instead of repeating a literal, so only the Instance argument changes if the id is
        // renumbered.
        _bean.add(_bean.commandId);
        for (int i = 0; i < _values.Length; i++)
        {
            // Values are added in argument order, so SendParams(106105, 42) yields the field order
            // 106105 then 42, the same order BuyShenBingShopItem(42) uses; whether the bytes also
            // match depends on how AddObject writes a boxed int.
            _bean.AddObject(_values[i]);
        }
        send(_bean);
    }

    /// <summary>
    /// 三皇神兵简单请求-请求显示神兵界面 106101
    /// </summary>
    public void ReqShowShenBingMenuWin()
    {
        // Request with no payload: the command id is the only field added.
        HKMessageBean _bean        =     HKMessageBean.Instance(106101);//myself ID
        _bean.add(_bean.commandId);
        send(_bean);
    }

    /// <summary>
    /// 三皇神兵V请求-请求神兵商店列表 106103
    /// </summary>
    public void GetShenBingList()
    {
        HKMessageBean _bean = HKMessageBean.Instance(106103);//myself ID
        _bean.add(_bean.commandId);
        send(_bean);
    }

    /// <summary>
    /// 三皇神兵V请求-购买指定id物品 106105
    /// </summary>
    public void BuyShenBingShopItem(int id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(106105);//myself ID
        _bean.add(_bean.commandId);
        // The item id is the single payload field, placed right after the command id; adding
        // another field above it would move the id to a later position in the message.
        _bean.add(id);
        send(_bean);
    }

    ///明日领取 领取信息 
    public void RequestTomorrowReceiveInfo()
    {
        HKMessageBean _bean = HKMessageBean.Instance(105501);//请求-明日领取信息
        // From here on, the command id is written as a literal that repeats the number passed to
        // Instance. Every method below keeps the two equal, so renumbering a request means
        // changing both occurrences.
        _bean.add(105501);
        send(_bean);
    }

    //领取明日领取
    public void RequestTomorrowReceiveGetReward()
    {
        HKMessageBean _bean = HKMessageBean.Instance(105502);//请求领取明日领取
        _bean.add(105502);
        send(_bean);
    }

    //请求进入身体祝圣
    public void RequestBathHolyMeEnter(byte _enterState)
    {
        HKMessageBean _bean = HKMessageBean.Instance(102501);//myself ID
        _bean.add(102501);
        // _enterState is declared as byte, so the add overload is chosen at compile time from that
        // declared type; changing the parameter to int would select a different overload for this
        // field.
        _bean.add(_enterState);
        send(_bean);
    }

    /// <summary>
    /// 鸿运成就领取奖励    106003
    /// </summary>
    public void RequestAchieveReward(int _achieveId)
    {
        // Logged before the bean is built, so this entry appears even if building or sending later
        // throws.
        HKDebug.Log("in RequestAchieveReward 106003 : " + _achieveId);
        HKMessageBean _bean = HKMessageBean.Instance(106003);//myself ID
        _bean.add(106003);
        _bean.add(_achieveId);
        send(_bean);
    }

    #region WingSystem
    /// <summary>
    /// 翅膀系统 - 合成
    /// </summary>
    public void RequestWingCompound(int _id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(105402);
        _bean.add(105402);
        _bean.add(_id); // id
        send(_bean);
    }

    /// <summary>
    /// 翅膀系统 - 提升等阶
    /// </summary>
    public void RequestWingUpgradeLevel(int _id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(105403);
        _bean.add(105403);
        _bean.add(_id); // id
        send(_bean);
    }

    /// <summary>
    /// 翅膀系统 - 提升星级
    /// </summary>
    public void RequestWingUpgradeGrid(int _id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(105404);
        _bean.add(105404);
        _bean.add(_id); // id
        send(_bean);
    }

    /// <summary>
    /// 翅膀系统 - 穿戴
    /// </summary>
    public void RequestWingWear(int _id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(105405);
        _bean.add(105405);
        _bean.add(_id); // id
        send(_bean);
    }

    /// <summary>
    /// 翅膀系统 - 镶嵌单个方孔
    /// </summary>
    public void RequestWingInalyOne(int _wingId, byte _holeIndex, int _itemId)
    {
        HKMessageBean _bean = HKMessageBean.Instance(109201);
        _bean.add(109201);
        _bean.add(_wingId);
        // Fields go out as wingId (int), _holeIndex (byte), _itemId (int), in that order; a call
        // with wing 3, hole 2 and item 900 sends 109201, 3, 2, 900.
        _bean.add(_holeIndex);
        _bean.add(_itemId);
        send(_bean);
        // Logged after send, so this entry is only written once send has returned without
        // throwing.
        HKDebug.Log("109201 wing inaly one ,  request wingId : " + _wingId + " , _holeIndex : " + _holeIndex + " , _itemId : " + _itemId);
    }

    /// <summary>
    /// 翅膀系统 - 镶嵌所有方孔
    /// </summary>
    public void RequestWingInalyAll(int _wingId)
    {
        HKMessageBean _bean = HKMessageBean.Instance(109202);
        _bean.add(109202);
        _bean.add(_wingId);
        send(_bean);
        HKDebug.Log("109202 wing inaly all, request wingId : " + _wingId);
    }

    /// <summary>
    /// 翅膀系统 - 回响激活
    /// </summary>
    public void RequestWingHuixiangJihuo(int _groupId)
    {
        HKMessageBean _bean = HKMessageBean.Instance(105408);
        _bean.add(105408);
        // The single payload field is _groupId.
        _bean.add(_groupId);
        send(_bean);
        HKDebug.Log("105408 wing inaly all, request wingId : " + _groupId);
    }

    #endregion

    /// <summary>
    ///  资源找回 - 
    ///  _type:找回类型, _id 功能ID
    /// </summary>
    public void RequestResourceRecoverFind(byte _type, int _id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(106302);
        _bean.add(106302);
        // _type precedes _id; RequestResourceRecoverFind(1, 20) sends 106302, 1, 20.
        _bean.add(_type);
        _bean.add(_id);
        send(_bean);
    }

    /// <summary>
    /// 资源找回 - 一键找回
    /// </summary>
    public void RequestResourceRecoverQuickFind(byte _type)
    {
        HKMessageBean _bean = HKMessageBean.Instance(106303);
        _bean.add(106303);
        // Only the byte type is sent here, with no function id, unlike the 106302 request above.
        _bean.add(_type);
        send(_bean);
    }

    /**
     * 活跃找回-找回界面
     * 
     * type 0:普通 1:豪华
     */
    public void RequestLivenessRecoverFind(byte _type)
    {
        HKMessageBean _bean = HKMessageBean.Instance(100845);
        _bean.add(100845);
        _bean.add(_type);
        send(_bean);
    }

    /// <summary>   
    ///  登陆福利 - 领取登陆福利 粉终粽子党感恩 注册登陆 
    /// </summary>
    public void RequestWealReceiveReward(byte _type, int _id)
    {
        HKDebug.Log("req : 106505 ---- type : " + _type + ", _id : " + _id);
        HKMessageBean _bean = HKMessageBean.Instance(106505);
        _bean.add(106505);
        _bean.add(_type);
        // RequestWealReceiveReward(2, 15) sends 106505, 2, 15: the byte type first, then the int
        // id.
        _bean.add(_id);
        send(_bean);
    }

    /// <summary>   
    ///  七日目标 - 领取奖励
    /// </summary>
    public void RequestSevenDayTargetReceiveReward(int _id)
    {
        HKDebug.Log("request 106804 id : " + _id);
        HKMessageBean _bean = HKMessageBean.Instance(106804);
        _bean.add(106804);
        _bean.add(_id);
        send(_bean);
    }

    /// <summary>   
    ///  七日目标 - 购买限时商店
    /// </summary>
    public void RequestSevenDayTargetBuyLimitShop(int _id)
    {
        HKDebug.Log("request 106805 id : " + _id);
        HKMessageBean _bean = HKMessageBean.Instance(106805);
        _bean.add(106805);
        _bean.add(_id);
        send(_bean);
    }

    /// <summary>   
    ///  成长基金 - 购买
    /// </summary>
    public void RequestBuyGrowFund()
    {
        HKDebug.Log("104701 RequestBuy GrowFund");
        HKMessageBean _bean = HKMessageBean.Instance(104701);
        _bean.add(104701);
        send(_bean);
    }

    /// <summary>   
    ///  成长基金 - 领取奖励
    /// </summary>
    public void RequestGrowFundReward(int _id, byte _type)
    {
        HKDebug.Log("104702 RequestBuyGrowFund _id : " + _id + ", _type : " + _type);
        HKMessageBean _bean = HKMessageBean.Instance(104702);
        _bean.add(104702);
        // Parameter order here is id then type, the reverse of RequestWealReceiveReward, and the
        // fields follow that same order: RequestGrowFundReward(3, 1) sends 104702, 3, 1.
        _bean.add(_id);
        _bean.add(_type);
        send(_bean);
    }

    /// <summary>   
    ///  成长基金 - 福利奖章
    /// </summary>
    public void RequestGrowFundWealReward(int _id)
    {
        HKDebug.Log("104703 RequestBuyGrowFund _id : " + _id);
        HKMessageBean _bean = HKMessageBean.Instance(104703);
        _bean.add(104703);
        _bean.add(_id);
        send(_bean);
    }

    /// <summary>
    /// 充值累加 - 领取
    /// </summary>
    public void reqRechargeAddUpGetReward(int _id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(108103);
        _bean.add(108103);
        _bean.add(_id);
        send(_bean);
    }

    /// <summary>
    /// 合服充值 - 领取
    /// </summary>
    public void reqHeFuRechargeAddUpGetReward(int _id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(108107);
        _bean.add(108107);
        _bean.add(_id);
        send(_bean);
    }

    /// <summary>
    /// 红宝返利-刷新
    /// </summary>
    public void reqHongBaoFanLiRefresh()
    {
        // No payload follows the command id for either of the two requests in this pair.
        HKMessageBean _bean = HKMessageBean.Instance(108601);
        _bean.add(108601);
        send(_bean);
    }

    /// <summary>
    /// 红宝返利-领取
    /// </summary>
    public void reqHongBaoFanLiGetReward()
    {
        HKMessageBean _bean = HKMessageBean.Instance(108602);
        _bean.add(108602);
        send(_bean);
    }


    /// <summary>
    /// 幸运抽奖-伪随机
    /// </summary>
    public void reqXingYunChouJiangRandom()
    {
        HKMessageBean _bean = HKMessageBean.Instance(108802);
        _bean.add(108802);
        send(_bean);
    }

    /// <summary>
    /// 幸运抽奖-伪随机结束
    /// </summary>
    public void reqXingYunChouJiangRandomFinished()
    {
        HKMessageBean _bean = HKMessageBean.Instance(108803);
        _bean.add(108803);
        send(_bean);
    }


    /// <summary>
    /// 夺宝-伪随机
    /// </summary>
    public void reqDuoBaoRandom(byte _type)
    {
        HKMessageBean _bean = HKMessageBean.Instance(108902);
        _bean.add(108902);
        // _type is the only payload field for this request; the matching finish request below
        // sends none.
        _bean.add(_type);
        send(_bean);
    }

    /// <summary>
    /// 夺宝-伪随机结束
    /// </summary>
    public void reqDuoBaoRandomFinished()
    {
        HKMessageBean _bean = HKMessageBean.Instance(108903);
        _bean.add(108903);
        send(_bean);
    }

    /// <summary>
    /// 夺宝-清除所有随机结果
    /// </summary>
    public void reqDuoBaoRandomAllFinished()
    {
        // Ids do not run in file order: this request uses 108905 while the chest request below
        // uses 108904, so an id has to be looked up by method rather than by position.
        HKMessageBean _bean = HKMessageBean.Instance(108905);
        _bean.add(108905);
        send(_bean);
    }

    /// <summary>
    /// 夺宝-领取宝箱
    /// </summary>
    public void reqDuoBaoGetChest(int _id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(108904);
        _bean.add(108904);
        _bean.add(_id);
        send(_bean);
    }

    // 祭坛抽取返回
    public void JitanChouquFanhui(byte kind, byte type)
    {
        HKMessageBean _bean = HKMessageBean.Instance(105601);
        _bean.add(105601);
        // kind precedes type, both bytes; JitanChouquFanhui(1, 2) sends 105601, 1, 2, while
        // JitanChouquZhuangtai sends only kind.
        _bean.add(kind);
        _bean.add(type);
        send(_bean);
    }

    // 祭坛抽取状态
    public void JitanChouquZhuangtai(byte kind)
    {
        HKMessageBean _bean = HKMessageBean.Instance(105602);
        _bean.add(105602);
        _bean.add(kind);
        send(_bean);
    }

    /// <summary>
    /// 购买额外次数
    /// </summary>
    /// <param name="_activityId"></param>
    public void BuyActivityNum(int _activityId)
    {
        // As with the prize-draw ids above, this method uses 102513 while the next one uses
        // 102512, so ids are not in file order.
        HKMessageBean _bean = HKMessageBean.Instance(102513);
        _bean.add(102513);
        _bean.add(_activityId);
        send(_bean);
    }

    /// <summary>
    /// 进入活动本
    /// </summary>
    public void EnterActivityInstance(int _activityId)
    {
        HKMessageBean _bean = HKMessageBean.Instance(102512);
        _bean.add(102512);
        _bean.add(_activityId);
        send(_bean);
    }

    /// <summary>
    /// 快速进入活动本
    /// </summary>
    /// <param name="_activityId"></param>
    public void QuickEnterActivityInstance(int _activityId)
    {
        HKMessageBean _bean = HKMessageBean.Instance(102515);
        _bean.add(102515);
        _bean.add(_activityId);
        send(_bean);
    }

    /// <summary>
    /// 同步活动剩余时间
    /// </summary>
    public void ActivityLimitSurplusTime(int _activityId)
    {
        HKMessageBean _bean = HKMessageBean.Instance(102517);
        _bean.add(102517);
        _bean.add(_activityId);
        send(_bean);
    }


    //上位祝圣
    //101-激活
    public void HolyRequestJihuo(byte holyID)
    {
        HKMessageBean _bean = HKMessageBean.Instance(104601);
        _bean.add(104601);
        // holyID is a byte, so callers pass it through the byte overload of add in all five 10460x
        // requests.
        _bean.add(holyID);
        send(_bean);
    }
    //101-升级
    public void HolyRequestUpgrade(byte holyID, byte type)
    {
        HKMessageBean _bean = HKMessageBean.Instance(104602);
        _bean.add(104602);
        _bean.add(holyID);
        _bean.add(type);
        send(_bean);
    }

    //101-祭祀
    public void HolyRequestShengceng(byte holyID, byte type)
    {
        HKMessageBean _bean = HKMessageBean.Instance(104603);
        _bean.add(104603);
        _bean.add(holyID);
        _bean.add(type);
        send(_bean);
    }
    //101-洗练
    public void HolyRequestXilian(byte holyID, byte num, byte oneLock, byte twoLock, byte threeLock, byte fourLock)
    {
        // Seven fields in fixed order: command id, holyID, num, then the lock values one to four;
        // HolyRequestXilian(2, 1, 1, 0, 0, 1) sends 104604, 2, 1, 1, 0, 0, 1.
        HKMessageBean _bean = HKMessageBean.Instance(104604);
        _bean.add(104604);
        _bean.add(holyID);
        _bean.add(num);
        _bean.add(oneLock);
        _bean.add(twoLock);
        _bean.add(threeLock);
        _bean.add(fourLock);
        send(_bean);
    }
    //101-洗练保存
    public void HolyRequestXilianSave(byte holyID, byte num)
    {
        // Shares holyID and num with the 104604 request but carries no lock values.
        HKMessageBean _bean = HKMessageBean.Instance(104605);
        _bean.add(104605);
        _bean.add(holyID);
        _bean.add(num);
        send(_bean);
    }

    //占星-激活
    public void ZhanxingRequestJihuo()
    {
        HKMessageBean _bean = HKMessageBean.Instance(104801);
        _bean.add(104801);
        send(_bean);
    }
    //点金
    public void Dianjin(byte num)
    {
        HKMessageBean _bean = HKMessageBean.Instance(105901);
        _bean.add(105901);
        _bean.add(num);
        send(_bean);
    }

    /// <summary>
    /// Takes no argument; the two requests that follow carry an _id declared as byte for 107602 and
    /// as int for 107603, so the same-named parameter picks a different add overload in each.
    /// </summary>
    public void RequestSuperTequanInfo()
    {
        HKMessageBean _bean = HKMessageBean.Instance(107601);
        _bean.add(107601);
        send(_bean);
    }

    public void RequestSuperTequanReward(byte _id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(107602);
        _bean.add(107602);
        _bean.add(_id);
        send(_bean);
    }

    public void RequestSuperTequanFanHuan(int _id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(107603);
        _bean.add(107603);
        _bean.add(_id);
        send(_bean);
    }
    //神域战斗
    //请求进入神域战斗界面
    public void SyzdRequestInstanceInfo()
    {
        HKMessageBean _bean = HKMessageBean.Instance(107301);
        _bean.add(107301);
        send(_bean);
    }
    //请求玩家副本信息
    public void SyzdRequestPersonInstanceInfo()
    {
        HKMessageBean _bean = HKMessageBean.Instance(107302);
        _bean.add(107302);
        send(_bean);
    }
    //使用贪婪值
    public void SyzdRequestUseGreedy()
    {
        HKMessageBean _bean = HKMessageBean.Instance(107304);
        _bean.add(107304);
        send(_bean);
    }
    //阶段时间
    public void SyzdJieDuanTime(byte jieduan, int time)
    {
        HKMessageBean _bean = HKMessageBean.Instance(107305);
        _bean.add(107305);
        // jieduan is a byte and time an int; SyzdJieDuanTime(2, 300) sends 107305, 2, 300.
        _bean.add(jieduan);
        _bean.add(time);
        send(_bean);
    }
    //进入玩家副本
    public void SyzdPersonEnter(byte diff)
    {
        HKMessageBean _bean = HKMessageBean.Instance(107306);
        _bean.add(107306);
        // diff is a byte and is the only payload field, as in the sweep request 107307 below.
        _bean.add(diff);
        send(_bean);
    }
    //神域战斗扫荡
    public void SyzdSaoDang(byte diff)
    {
        HKMessageBean _bean = HKMessageBean.Instance(107307);
        _bean.add(107307);
        _bean.add(diff);
        send(_bean);
    }
    //获取buffID
    public void SyzdGetBuff(int BuffID)
    {
        HKMessageBean _bean = HKMessageBean.Instance(107308);
        _bean.add(107308);
        _bean.add(BuffID);
        send(_bean);
    }
    //获取评分奖励
    public void SyzdGetScoreReward(int scoreID)
    {
        HKMessageBean _bean = HKMessageBean.Instance(107310);
        _bean.add(107310);
        _bean.add(scoreID);
        send(_bean);
    }
    //复活
    public void SyzdFuHuo()
    {
        // Request with no payload beyond the command id.
        HKMessageBean _bean = HKMessageBean.Instance(107311);
        _bean.add(107311);
        send(_bean);
    }
    //贪婪洞穴
    public void TanLanBuyJiaBei(int type)
    {
        HKMessageBean _bean = HKMessageBean.Instance(107701);
        // Logs between creating the bean and adding fields; the log call does not touch the bean,
        // so the field order stays 107701 then type.
        HKDebug.LogBlue("请求贪婪洞穴107701 购买的加成数：" + type);
        _bean.add(107701);
        _bean.add(type);
        send(_bean);
    }
    /// <summary>
    /// Sends one int id after command 107702; the id is logged before it is added.
    /// </summary>
    public void TanLanSaoDang(int id)
    {
        HKMessageBean _bean = HKMessageBean.Instance(107702);
        HKDebug.LogBlue("请求贪婪洞穴107702 请求扫荡id：" + id);
        _bean.add(107702);
        _bean.add(id);
        send(_bean);
    }

    // 神装之塔
    public void EnterTeamTower(byte towerType)
    {
        HKDebug.LogBlue("请求 神装之塔 109412 请求塔信息：" + towerType);
        HKMessageBean _bean = HKMessageBean.Instance(109412);
        _bean.add(109412);
        // towerType is a byte and is the only payload field; the sweep request below sends the
        // same field under 109406.
        _bean.add(towerType);
        send(_bean);
    }

    //神装之塔扫荡
    public void TeamTowerSaoDang(byte towerType)
    {
        HKDebug.LogBlue("请求 神装之塔 109406 塔扫荡信息：" + towerType);
        HKMessageBean _bean = HKMessageBean.Instance(109406);
        _bean.add(109406);
        _bean.add(towerType);
        send(_bean);
    }

    /// <summary>
    /// 修改玩家名字请求（测试用）
    /// </summary>
    /// <param name="name">Name.</param>
    public void ChangeName(string name)
    {
        HKDebug.LogBlue("请求 修改名字 100015 名字：" + name);
        HKMessageBean _bean = HKMessageBean.Instance(100015);
        _bean.add(100015);
        // This is the only request in this file that adds a string; how the name is written, and
        // how null or empty names are handled, rest on the string overload of add.
        _bean.add(name);
        send(_bean);
    }


    /// <summary>
    /// 精魄系统 精魄升阶
    /// </summary>
    public void JingPoShengjie()
    {
        HKDebug.LogBlue("请求 精魄系统 109702 精魄升阶：");
        HKMessageBean _bean = HKMessageBean.Instance(109702);
        _bean.add(109702);
        // No payload; the 109706 request below has the same shape.
        send(_bean);
    }

    /// <summary>
    /// 精魄系统 精魄值请求
    /// </summary>
    public void JingPoNum()
    {
        HKDebug.LogBlue("请求 精魄系统 109706 精魄值：");
        HKMessageBean _bean = HKMessageBean.Instance(109706);
        _bean.add(109706);
        send(_bean);
    }

    /// <summary>
    /// 精魄系统 属性升级
    /// </summary>
    public void JingPoShengji(int weizhi)
    {
        HKDebug.LogBlue("请求 精魄系统 109704 属性升级 位置：" + weizhi);
        HKMessageBean _bean = HKMessageBean.Instance(109704);
        _bean.add(109704);
        // weizhi is an int and is the only payload field.
        _bean.add(weizhi);
        send(_bean);
    }

    /// <summary>
    /// 熔炉系统 熔炉炼制
    /// 原来VIP锁定只有一个道具 但是为了满足VIP锁定多个道具的需求改成了支持传入接收到数量服务器自己判断
    /// </summary>
    public void RongLuSuiPianLianzhi(byte type, int midId, List<int> IDs,int vipLockID,int VipLockNum,int successRate)
    {
        string log = "请求 熔炉系统 107501 熔炉炼制 熔炉类型：" + type + "目标id" + midId + "vip锁定的id" + vipLockID + "vip锁定的数量" + VipLockNum+ "成功率"+ successRate;
        HKDebug.LogBlue(log);
        HKMessageBean _bean = HKMessageBean.Instance(107501);
        _bean.add(107501);
        _bean.add(type);
        _bean.add(midId);
        // With an empty list nothing is added between midId and vipLockID; a null list throws a
        // NullReferenceException at IDs.Count before anything is sent.
        if (IDs.Count > 0)
        {
            for (int i = 0; i < IDs.Count; i++)
            {
                // No element count is written before the material ids, so they follow midId
                // directly. For type 1, midId 500, IDs [7, 8], vipLockID 9, VipLockNum 2 and
                // successRate 80, the fields are 107501, 1, 500, 7, 8, 9, 2, 80.
                _bean.add(IDs[i]);
                HKDebug.LogBlue("请求 熔炉系统 107501 熔炉炼制 材料的id：" + IDs[i]);
            }
        }
        // These three int fields always come after the last material id, so their position in the
        // message moves with the length of the list.
        _bean.add(vipLockID);
        _bean.add(VipLockNum);
        _bean.add(successRate);
        send(_bean);
    }



}
