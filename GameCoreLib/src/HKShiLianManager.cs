/*
 * Client-side state and rules for the trial ground (ShiLian): picking and entering a difficulty,
 * tracking kills in each wave, paying diamonds to clear skill cooldowns, and acting on skills and
 * shenfu HP that the server sends. Entry starts at ReqEnterFuben, which calls Reset and then runs
 * the checks in VerifyEnter before the enter request goes out. During a run, SetValue starts each
 * wave and DeadNumAdd counts kills, and both refresh the progress window. Diamond use per skill is
 * kept in useSkillDaimondNums. GetNextUseDaimondNum reads it, ChangeUseDiamondForClearCD and
 * ReconnectionChangeSkill write it, and VerifyIsCanUseSkill checks server requests against it.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// 试炼场管理类
/// </summary>
public class HKShiLianManager : HKSingletonMonoBehaviour<HKShiLianManager>
{
	/// <summary>
	/// 0-- 最高难度  1~  都是副本难度。。
	/// </summary>
	public int guanQiaId;
	/// <summary>
	/// 试炼难度模板ID
	/// </summary>
	public int shilianModelId;

	/// <summary>
	/// 通过该难度所获得的点数
	/// </summary>
	public HKShiLianDefine.ShiLianData Data = new HKShiLianDefine.ShiLianData();

	/// <summary>
	/// 当前试炼难度模板
	/// </summary>
	private table_shilian_model _currTableTableShilianModel;
	/// <summary>
	/// 当前难度模板
	/// </summary>
	public table_shilian_model CurrTableTableShilianModel
	{
        // Lazily loads the difficulty template and keeps it until shilianModelId changes, so
        // changing that field alone is enough to switch templates.
        get
		{
            // The cached row is reloaded when it is missing or when its id no longer equals
            // shilianModelId.
            if (this._currTableTableShilianModel == null || this._currTableTableShilianModel.id != shilianModelId)
            {
                // The lookup result is cached as returned, so a null stays null and the lookup
                // runs again on the next read.
                this._currTableTableShilianModel = DataBaseManager<HKShiLianModelManager, table_shilian_model>
                    .GetInstance()
                    .GetShiLianModelById(shilianModelId);
            }

            return this._currTableTableShilianModel;
		}
        // A value assigned here is kept only while its id matches shilianModelId; otherwise the
        // next get replaces it.
        set
		{
            this._currTableTableShilianModel = value;
		}
	}
	/// <summary>
	/// 是否重新进入试炼之地
	/// </summary>
	public bool isFirstEnter = true;

	/// <summary>
	/// 是否BOSS已出生
	/// </summary>
	public bool bossBirth;

	/// <summary>
	/// 记录时分秒
	/// </summary>
	public float tempPassTime;

	/// <summary>
	/// 上次一通关的难度ID
	/// </summary>
	public int lastModelId;

	public int jieDuanNum = 3;

	/// <summary>
	/// 当前波次增加的怪物数量
	/// </summary>
	public int addNum;
	/// <summary>
	/// 当前波次击杀数量
	/// </summary>
	public int deadNum;

	/// <summary>
	/// 当前试炼波次怪物分配表
	/// </summary>
	private table_shilian_monster_random _currTableTableShilianMonsterRandomModel;

	/// <summary>
	/// 当前试炼波次怪物分配表
	/// </summary>
	public table_shilian_monster_random CurrTableTableShilianMonsterRandomModel
	{
        // Cached per difficulty and wave: the row is reloaded whenever shilianModelId or round
        // changes.
        get
		{
            // Either key changing, for example round going from 2 to 3 inside SetValue, forces a
            // fresh lookup.
            if (this._currTableTableShilianMonsterRandomModel == null
                || this._currTableTableShilianMonsterRandomModel.shilian_model_id != shilianModelId
                || this._currTableTableShilianMonsterRandomModel.monster_group != round)
            {
                this._currTableTableShilianMonsterRandomModel =
                    DataBaseManager<HKShilianMonsterRandomManager, table_shilian_monster_random>
                        .GetInstance()
                        .GetShiLianMonsterById(shilianModelId, round);
            }

            return this._currTableTableShilianMonsterRandomModel;
		}
        // As with the template setter, an assigned row is kept only while its shilian_model_id and
        // monster_group match the current shilianModelId and round.
        set
		{
            this._currTableTableShilianMonsterRandomModel = value;
		}
	}


	/// <summary>
	/// 当前波数
	/// </summary>
	public int round = 0;

	/// <summary>
	/// 巨大哥布林的存在时间
	/// </summary>
	public int gebulinLifeTime;

	/// <summary>
	/// 接收到巨大哥布林存在时间这个协议的下发时间
	/// </summary>
	public DateTime gebulinLifeReceiveTime;

	/// <summary>
	/// Skill template id mapped to how many diamond cooldown clears that skill has used. The count
	/// is also the index of the next price in the skill's skillClearCDDaimonds list.
	/// </summary>
	public Dictionary<int, int> useSkillDaimondNums = new Dictionary<int, int>();

	public Vector3 heroBirthPostion = Vector3.zero;

	/// <summary>
	/// Item id mapped to the running total for the current run; cleared by Reset.
	/// </summary>
	public Dictionary<int, int> currRoundReward = new Dictionary<int, int>();

	private bool isShowShenfuLight;

	private vp_Timer.Handle currVpTimeHandle;

	/// <summary>
	/// Clears per-run state. lastModelId, Data and the gebulin timer fields are left unchanged.
	/// </summary>
	public void Reset()
	{
		this.round = 0;
		this.currRoundReward.Clear();
		this.bossBirth = false;
		this.tempPassTime = 0;
		this.useSkillDaimondNums.Clear();
		this.ResetMonsterNum();
		this.isShowShenfuLight = false;
	}

	/// <summary>
	/// Overwrites HasEnterTimes with the value given instead of adding to it, then asks the city
	/// main manager to refresh its trial tips.
	/// </summary>
	public void AddEnterNum(int _hasEnterTimes)
	{
		this.Data.HasEnterTimes = _hasEnterTimes;
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().ShilianShowTips();
	}

	/// <summary>
	/// 重置每关奖励
	/// </summary>
	/// <param name="_itemId">Item identifier.</param>
	/// <param name="_itemNum">Item number.</param>
	public void SetCurrRoundReward(int _itemId, int _itemNum)
	{
	    // Adds to an existing entry: calling with (7, 5) and then (7, 3) leaves item 7 at 8.
	    if (currRoundReward.ContainsKey(_itemId))
	    {
            currRoundReward[_itemId] += _itemNum;
        }
        else
	    {
	        currRoundReward.Add(_itemId, _itemNum);
	    }
	}

	/// <summary>
	/// 设置波数
	/// </summary>
	/// <param name="_round">波数</param>
	/// <param name="_monsterNum">小怪数量</param>
	public void SetValue(int _round, int _monsterNum)
	{
		// round is set first so that CurrTableTableShilianMonsterRandomModel reloads the new
		// wave's row on its next read.
		round = _round;
        // Kills are cleared before the new monster count is stored, so the wave starts at 0 of
        // _monsterNum.
        this.ResetMonsterNum();
        addNum = _monsterNum;

        SetProgressWindow(true);
	}

	/// <summary>
	/// 获取当前试炼波次怪物组经验
	/// </summary>
	/// <returns>当前试炼波次怪物组经验</returns>
	public int GetExpForGruop(int _round)
	{
        // Passes the current template id, the round and 2 to GetAllExp; the sibling methods below
        // differ only in that last argument (3 and 1).
        return DataBaseManager<HKShilianMonsterRandomManager, table_shilian_monster_random>
            .GetInstance()
            .GetAllExp(CurrTableTableShilianModel.id, _round, 2);
	}

	/// <summary>
	/// 获取当前试炼阶段怪物组经验
	/// </summary>
	/// <returns>当前试炼阶段怪物组经验</returns>
	public int GetExpForJieduan(int _round)
	{
		return DataBaseManager<HKShilianMonsterRandomManager, table_shilian_monster_random>
            .GetInstance()
            .GetAllExp(CurrTableTableShilianModel.id, _round, 3);
    }

	/// <summary>
	/// 获取当前试炼总怪物组经验
	/// </summary>
	/// <returns>获得当前试炼总经验</returns>
	public int GetExpForTotal(int _round)
	{
		return DataBaseManager<HKShilianMonsterRandomManager, table_shilian_monster_random>
            .GetInstance()
            .GetAllExp(CurrTableTableShilianModel.id, _round, 1);
	}

	/// <summary>
	/// 获取当前试炼怪物组经验
	/// </summary>
	/// <returns>当前试炼怪物组经验</returns>
	public int GetExpForCurrRound(int _round)
	{
        // Returns a fixed 50 whatever _round is.
        return 50;
	}

	public void DeadNumAdd()
	{
        // The progress window is refreshed on every kill.
        deadNum++;
        this.SetProgressWindow();
        // The countdown is cleared only at the exact moment the kills equal the wave's count;
        // further kills past that point do not send it again.
        if (addNum == deadNum)
        {
            SendTimingLastTime(0);
        }
    }

	public void ResetMonsterNum()
	{
        addNum = 0;
        deadNum = 0;
	}

	/// <summary>
	/// Returns 1 when every added monster is dead, 2 while some remain, and 0 only when kills
	/// exceed the added count.
	/// </summary>
	public int GetTypeByMonsterNum()
	{
        if (addNum == deadNum)
        {
            return 1;
        }

        if (addNum > deadNum)
        {
            return 2;
        }

        return 0;
	}

	public string GetProgressText()
	{
		int temp = deadNum;
        // Clamps the shown kills to the wave size: 12 kills with addNum 10 shows 10 / 10.
        if (deadNum > addNum)
        {
            temp = addNum;
        }

        return string.Format("[7eadb8]Kill puppet[-] [c7e8ef] ( [00F6FF]{0}[-][B5C9E5]/[-] {1} )", temp, addNum);//击杀傀儡 (.//.) 
	}

	/// <summary>
	/// 巨型哥布林出现时，显示提示
	/// </summary>
	/// <param name="_monsterLifeTime">存在时间</param>
	public void ShowSpecialMonsterTip(int _monsterLifeTime)
	{
		// The lifetime and the local receive time are both kept so that SendShowSpecialMonsterTip
		// can work out the seconds left later.
		gebulinLifeTime = _monsterLifeTime;
        gebulinLifeReceiveTime = DateTime.Now;
        if (_monsterLifeTime > 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance()
                .sendRoleMsg(string.Format("Jumbogon will appear soon. It will disappear if it is not killed within {0} sec!", _monsterLifeTime), 0);//巨人哥布林即将出现，若{0}秒内未击杀，将自动消失
        }
        // Resets the button countdown to 0 whether or not the tip was shown.
        SendTimingLastTime(0);
    }

	public void SendShowSpecialMonsterTip()
	{
		// Remaining seconds are the stored lifetime minus what CommonTools.GetLastSecond returns
		// for the receive time; a lifetime of 30 and a result of 12 give 18. A zero or negative
		// result sends nothing.
		int temp = (int)(gebulinLifeTime - CommonTools.GetLastSecond(gebulinLifeReceiveTime));
        if (temp > 0)
        {
            SendTimingLastTime(temp);
        }
    }

	/// <summary>
	/// Sets the countdown on the skill button window, and does nothing when that window is missing
	/// or inactive.
	/// </summary>
	private void SendTimingLastTime(int _lastTime)
	{
        GameObject btn = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ShiLianFightButton);
        if (btn == null || btn.activeInHierarchy == false)
        {
            return;
        }

        var window = btn.GetComponent<HKUIShilianSkillControlWindow>();
        window.SetCountDownUnit(_lastTime);
    }

	/// <summary>
	/// 设置战斗进度
	/// </summary>
	public void SetProgressWindow(bool sendMess = false)
	{
		// SetData and then ChangeEXP run on the same window, and each is skipped when the window
		// is not found.
		HKShiLianProgressWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
            .GetWindow<HKShiLianProgressWindow>(HKUIDefine.WindowType.ShiLianProgressWindow);
        if (window != null)
        {
            window.SetData(sendMess);
        }
        
        if (window != null)
        {
            window.ChangeEXP();
        }
    }

	public void ChangeShenFuHP(HKSpriteL sprite)
    {
		// Only a monster sprite whose Data.m_type is 5, seen while in the trial, refreshes the
		// shenfu HP display, and only when the progress window is open.
		if (CommonTools.IsInShilian() && sprite is HKSpriteMonsterL && sprite.Data.m_type == 5)
	    {
	        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ShiLianProgressWindow))
	        {
	            return;
	        }
	        
            HKShiLianProgressWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                .GetWindow<HKShiLianProgressWindow>(HKUIDefine.WindowType.ShiLianProgressWindow);
            if (window != null)
            {
                window.ChangeShenFuHP();
            }
        }
    }
    
	/// <summary>
	/// 清空主角和佣兵选择的目标
	/// </summary>
	public void ClearTarget()
    {
        // The hero is idled and its target cleared, with Behavior.Enable switched off around the
        // assignment and then back on.
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Idle();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior.Enable = false;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior.targetSpriteL = null;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior.Enable = true;

        // The mercen is optional and is handled only when the scene holds one; for it the
        // component's enabled flag is toggled instead.
        if (null != HKScene_ShiLianZhiDi.mercen)
        {
            HKScene_ShiLianZhiDi.mercen.Idle();
            HKScene_ShiLianZhiDi.mercen.enabled = false;
            HKScene_ShiLianZhiDi.mercen.Behavior.targetSpriteL = null;
            HKScene_ShiLianZhiDi.mercen.enabled = true;
        }
    }

	/// <summary>
	/// 主角停止移动
	/// </summary>
	public void MoveStop()
    {
        // ClearTarget leaves the behaviours enabled, so they are switched off again afterwards to
        // keep the hero, and the mercen if present, from acting.
        ClearTarget();
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Behavior.Enable = false;
        if (null != HKScene_ShiLianZhiDi.mercen)
        {
            HKScene_ShiLianZhiDi.mercen.Behavior.Enable = false;
        }
    }

	/// <summary>
	/// Runs the diamond cooldown clear. It gets the price, stops on -1 (not clearable) or -2 (limit
	/// reached, with a tip), checks the hero's diamonds, and only then opens a confirm dialog that
	/// later calls callback.
	/// </summary>
	public void ClearCDForDiamond(HKUIShilianSkillAttack skillAttack)
	{
		int diamond = 0;
		string msg = string.Empty;
		
		// 获得花费钻石数量
		diamond = GetNextUseDaimondNum(skillAttack.currSkillModel.id);
		
		if (diamond == -1)
		{
			return;
		}
		
		if (diamond == -2)
		{
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance()
				.sendRoleMsg(string.Format("Limit of releasing [2fdcd6]{0}[-] skill with diamond reached", skillAttack.currSkillModel.skill_name_i18n), 0);//您已无法使用钻石加速[2fdcd6]{0}[-]技能释放CD
			return;
		}
		
		msg = string.Format("[7eadb5]Spend [2fdcd6]{0}[-] diamonds to use [2fdcd6]{1}[-] skill[-]", diamond, skillAttack.currSkillModel.skill_name_i18n);
		
		// The balance is checked here, before the dialog opens; nothing is spent on the client
		// side.
		if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond() < diamond)
		{
			HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Insufficient diamond!", 0);//钻石不足！
			return;
		}
		
		// skillAttack is passed as the dialog parameter and comes back to the static callback as
		// its object argument.
		HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(callback, msg, skillAttack, false);
	}


	/// <summary>
	/// 获得下波次加速CD使用的钻石数量
	/// </summary>
	/// <returns>下波次加速CD使用的钻石数量</returns>
	/// <param name="_skillId">技能模板Id</param>
	public int GetNextUseDaimondNum(int _skillId)
	{
		// Returns -1 when the skill row is missing or has an empty price list, -2 when the used
		// count has reached the list length, otherwise the price at that index. With prices [10,
		// 20, 40]: 1 use returns 20, and 3 uses return -2.
		table_shilian_skill shilianSkillModel = DataBaseManager<HKShilianSkillModelManager, table_shilian_skill>.GetInstance().GetShilianSkillModelById(_skillId);
        if (shilianSkillModel == null)
        {
            return -1;
        }

	    if (shilianSkillModel.skillClearCDDaimonds.Count == 0)
	    {
	        //这个技能不用刷新
	        return -1;
	    }

        int useNum = 0;
        if (useSkillDaimondNums.ContainsKey(_skillId))
            {
                useNum = useSkillDaimondNums[_skillId];
            }
            
	    if (useNum >= shilianSkillModel.skillClearCDDaimonds.Count)
	    {
	        //这个技能的加速cd达到上限
	        return -2;
	    }

	    return shilianSkillModel.skillClearCDDaimonds[useNum];
	}


	/// <summary>
	/// Static so the dialog can call it; it reaches the manager through the singleton. param must
	/// be an HKUIShilianSkillAttack, or the cast throws.
	/// </summary>
	public static void callback(bool isYes, object param)
	{
		if (isYes)
	    {
            var skillAttack = (HKUIShilianSkillAttack) param;
	        int useType;
	        // Use type 0 is a normal cast once the cooldown has finished; 1 is a diamond cast
	        // while the cooldown is still running.
	        if (skillAttack.iscdOver)
            {
                useType = 0;
            }
	        else
	        {
	            useType = 1;
	        }
	        
            HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SendShilianSkill(useType, skillAttack.currSkillModel);
        }
    }

    /// <summary>
    /// 改变加速cd用了几次钻石
    /// </summary>
    /// <param name="useNumForDiamond">次数</param>
    public void ChangeUseDiamondForClearCD(int _skillId, int useNumForDiamond)
    {
		// Updates for unknown skill ids are dropped. The count is stored as an absolute value, not
		// added to the old one.
		table_shilian_skill shilianSkillModel = DataBaseManager<HKShilianSkillModelManager, table_shilian_skill>.GetInstance().GetShilianSkillModelById(_skillId);
        if (shilianSkillModel == null)
        {
            return;
        }

	    if (!useSkillDaimondNums.ContainsKey(_skillId))
	    {
	        useSkillDaimondNums.Add(_skillId,useNumForDiamond);
	    }
	    else
	    {
	        useSkillDaimondNums[_skillId] = useNumForDiamond;
	    }
	}

	/// <summary>
	/// 获得这个技能加速释放cd用的钻石次数
	/// </summary>
	/// <param name="_skillId">技能模版id</param>
	/// <returns>加速释放cd用的钻石次数</returns>
	public int GetUseDiamondForClearCDNum(int _skillId)
	{
	    // Skills with no entry count as having used 0 diamond clears.
	    if (useSkillDaimondNums.ContainsKey(_skillId))
	    {
	        return useSkillDaimondNums[_skillId];
	    }
        //如果没记录，就用0次钻石加速cd的
	    return 0;
	}


	/// <summary>
	/// Rebuilds skill state after reconnecting. An empty or null list returns early and keeps the
	/// current counts.
	/// </summary>
	public void ReconnectionChangeSkill(List<HKShilianReconnectionSkill> _list)
	{
        if (_list == null || _list.Count == 0)
        {
            //没有改变过技能组合，所以用的都是默认的吧
            return;
        }

        //重连 把以前记录的用钻石清除CD次数都清零
        useSkillDaimondNums.Clear();

        // Remaining cooldown for each skill id, handed to the button window. A skill id that
        // appears twice in _list makes Add throw.
        Dictionary<int, int> _skillCDs = new Dictionary<int, int>();

        for (int i = 0; i < _list.Count; i++)
        {
            HKShilianReconnectionSkill model = _list[i];
            //把每个技能用钻石加速cd的次数保存一下
            ChangeUseDiamondForClearCD(model.id, model.useNum);
            _skillCDs.Add(model.id, model.lastCD);
        }

        // The button window is opened first if needed, because GetWindow and GetComponent below
        // assume it exists.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ShiLianFightButton))
        {
            HKSingletonMonoBehaviour<HKUIManager>.Instance.OpenWindow(HKUIDefine.WindowType.ShiLianFightButton);
        }

        
        GameObject btn = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ShiLianFightButton);
        HKUIShilianSkillControlWindow window = btn.GetComponent<HKUIShilianSkillControlWindow>();
        window.ReconnectionChangeSkill(_skillCDs);
    }

    /// <summary>
    /// 校验主角是否可以释放这个技能
    /// </summary>
    /// <param name="_skillId">技能Id</param>
    /// <param name="_useType">使用类型</param>
    /// <param name="_useNumForDiamond">使用次数</param>
    /// <returns></returns>
	public bool VerifyIsCanUseSkill(int _skillId, int _useType, int _useNumForDiamond)
    {
		//检查类型是否超出正常值 
        if (_useType != 0 && _useType != 1)
        {
            // Checks a server cast request before acting on it. Type 0 needs the button's cooldown
            // to have finished. Type 1 needs a use number above the recorded count and no larger
            // than the skill's price list.
            HKDebug.Error(string.Format("错误:服务器下发释放试炼之地技能，使用类型只能是0或者1"));
            return false;
        }
        
        //检查服务器下发释放的技能cd到没有
        if (_useType == 0)
        {
            // The out value is not needed here; only the cooldown state matters.
            if (IsCDOverBySkillId(_skillId,out var skillAttack) == false)
            {
                //这个技能cd没走完就不让释放，就让客户端数据和服务器不一致吧，以服务器为准
                HKDebug.Error(string.Format("错误:服务器下发释放试炼之地技能id:{0},但是客户端cd没走完", _skillId));
                return false;
            }
        }
        
        //使用钻石释放技能就检查一下
        if (_useType == 1)
        {
            if (_useNumForDiamond <= 0)
            {
                HKDebug.Error(string.Format("错误:服务器下发的要释放的试炼之地技能id:{0},但是使用次数是0", _skillId));
                return false;
            }
            
            
            int temp = 0;
	        if (useSkillDaimondNums.ContainsKey(_skillId))
	        {
	            temp = useSkillDaimondNums[_skillId];
	        }
            
            // The server's number must be new. With 1 recorded use, a request for 2 passes and a
            // request for 1 fails.
            if (_useNumForDiamond <= temp)
            {
                HKDebug.Error(string.Format("错误:服务器下发释放试炼之地技能id:{0},次数:{1},但是此次数之前已经用过了", _skillId, _useNumForDiamond));
                return false;
            }
            
            var model = DataBaseManager<HKShilianSkillModelManager, table_shilian_skill>.GetInstance()
                .GetShilianSkillModelById(_skillId);
            
            if (model == null)
            {
                HKDebug.Error(string.Format("错误:服务器下发的要释放的试炼之地技能id:{0}有误", _skillId));
                return false;
            }

            // With a three-price list, 3 is the highest accepted use number and 4 fails.
            if (_useNumForDiamond > model.skillClearCDDaimonds.Count)
            {
                HKDebug.Error(string.Format("错误:服务器下发的要释放的试炼之地技能id:{0}有误，此次使用次数大于表配置的次数", _skillId));
                return false;
            }
        }

        return true;
    }

    public void SendShilianSkill(int _useType, table_shilian_skill _model)
    {
		// Logs the request and then sends the use type together with the template's id, cool_time,
		// param and continued_time.
		CommonTools.WriteLog(string.Format("请求服务器释放试炼之地技能id:{0},冷却时间:{1},参数:{2},持续时间:{3}", _model.id, _model.cool_time, _model.param, _model.continued_time));
        HKRequestManager.getInstance().sendShilianSkill(_useType, _model.id, _model.cool_time, _model.param, _model.continued_time);
    }


    /// <summary>
    /// 释放技能
    /// </summary>
    /// <param name="_skillId">技能Id</param>
    public void ReleaseShilianSkill(int _skillId)
    {
		// Applies a cast that the server announces. It checks the template, presses the matching
		// button, shows the skill's tip and then runs the effect for ids 1 to 5.
		CommonTools.WriteLog(string.Format("服务器通知释放试炼之地技能:{0}", _skillId));
        var shilianSkillModel = DataBaseManager<HKShilianSkillModelManager, table_shilian_skill>.GetInstance().GetShilianSkillModelById(_skillId);
        if (shilianSkillModel == null)
        {
            HKDebug.Log("服务器下发的要释放的试炼之地技能id有误");
            return;
        }

        // Called only for its out value, so the button is pressed even while its cooldown is still
        // running.
        IsCDOverBySkillId(_skillId, out var skillAttack);

        if (skillAttack != null)
        {
            skillAttack.press(true);
        }
        
        //显示这个技能的动态提示
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(shilianSkillModel.skill_tips_i18n, 0);

	    // Any id outside 1 to 5 gets the button press and the tip but no effect.
	    switch (_skillId)
	    {
	        case 1:
	            SkillRecall();
	            break;
            
	        case 2:
	            SkillDead();
	            break;
            
	        case 3:
	            SkillMonsterReduceMove(shilianSkillModel);
	            break;
            
	        case 4:
	            SkillShenfuLight(shilianSkillModel);
	            break;
            
	        case 5:
	            SkillMercenAttack(shilianSkillModel);
	            break;
	    }
    }
	
	/// <summary>
	/// 检测技能是否CD完毕
	/// </summary>
	/// <param name="_skillId">技能id</param>
	/// <returns>cd是否完毕</returns>
	private bool IsCDOverBySkillId(int _skillId, out HKUIShilianSkillAttack _skillAttack)
	{
		// Returns false, with a null out value, when the button window is closed, has no control
		// component or has no skills. When a button's skill id matches, it returns that button's
		// cooldown state and hands the button back.
		_skillAttack = null;
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ShiLianFightButton))
        {
            return false;
        }

        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
            .GetWindow(HKUIDefine.WindowType.ShiLianFightButton)
            .GetComponent<HKUIShilianSkillControlWindow>();

        if (window == null)
        {
            return false;
        }

        if (window.skillsObject.Length == 0)
        {
            return false;
        }

        for (int i = 0, imax = window.skillsObject.Length; i < imax; i++)
        {
            HKUIShilianSkillAttack skillAttack = window.skillsObject[i];
            if (skillAttack.currSkillModel.id == _skillId)
            {
                _skillAttack = skillAttack;
                return skillAttack.iscdOver;
            }
        }

        return false;
    }

    /// <summary>
    /// Calls SetHeroPostion with false and then drops any targets the hero and the mercen were
    /// holding.
    /// </summary>
    public void SkillRecall()
    {
		//播放技能音效
	    PlaySkillAudio("Sound_at_ShiLian_Skill_05");
        //下面将主角以及宠物立刻移动至城镇中心点
        HKScene_ShiLianZhiDi.SetHeroPostion(false);
        this.ClearTarget();        
    }

    public void SkillDead()
    {
		//播放技能音效
	    PlaySkillAudio("Sound_at_ShiLian_Skill_04");
	    // Puts an effect on every live monster except those with m_type 5. No damage is applied
	    // here.
	    foreach (var _monster in HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().monsters)
	    {
	        if (_monster.Value == null || _monster.Value.IsDead() || _monster.Value.Data.m_type == 5)
	        {
	            continue;
	        }

	        var effectDataBase = new HKEffectDataBase()
	        {
	            path = "FX/BUFF/FX_Buff_Huimie",
	            effectBindPosType = EffectBindPosType.BindName,
	            bindName = "Rig_Point_Top"
	        };

	        HKSingletonMonoBehaviour<HKEffectManager>.GetInstance()
	            .HKExecuteEffect(effectDataBase, _monster.Value.gameObject);
	    }
	}

	/// <summary>
	/// Along with the two methods below, this plays only a sound; the template argument is not
	/// read.
	/// </summary>
	public void SkillMonsterReduceMove(table_shilian_skill tableShilianSkillModel)
	{
		//播放技能音效
	    PlaySkillAudio("Sound_at_ShiLian_Skill_03");
    }

	public void SkillShenfuLight(table_shilian_skill tableShilianSkillModel)
	{
		//播放技能音效
	    PlaySkillAudio("Sound_at_ShiLian_Skill_02");
    }
	
	public void SkillMercenAttack(table_shilian_skill tableShilianSkillModel)
	{
		//播放技能音效
	    PlaySkillAudio("Sound_at_ShiLian_Skill_01");
    }

    AudioObject currSkillAudio;

    /// <summary>
    /// The previous skill sound is stopped when its subItem is still set, so skill sounds do not
    /// overlap.
    /// </summary>
    private void PlaySkillAudio(string str)
    {
        if (currSkillAudio != null && currSkillAudio.subItem != null)
	    {
	        currSkillAudio.Stop();
	    }
	    
	    currSkillAudio = HKAudio.Play(str);
    }
    
	/// <summary>
	/// 技能CD暂停时间
	/// </summary>
	/// <param name="b"></param>
	public void SkillCDTimePause(bool b)
    {
		// Shows (true) or hides (false) every skill button. Showing them also clears targets and
		// opens the JoyPanel window. The method does nothing outside the trial or while the button
		// window is inactive.
		if (!CommonTools.IsInShilian())
        {
            return;
        }

	    GameObject btn = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ShiLianFightButton);
        if (btn == null || btn.activeInHierarchy == false)
        {
            return;
        }

        var window = btn.GetComponent<HKUIShilianSkillControlWindow>();

        for (int i = 0; i < window.skillsObject.Length; i++)
        {
            HKUIShilianSkillAttack skillAttack = window.skillsObject[i];
            skillAttack.gameObject.SetActive(b);
        }

        if (b)
        {
            this.ClearTarget();
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
        }
    }

    /// <summary>
    /// Looked up from the UI manager on each read and never cached.
    /// </summary>
    public HKShiLianZhiDiWindow window
    {
        get
        {
            return HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                .GetWindow<HKShiLianZhiDiWindow>(HKUIDefine.WindowType.ShiLianZhiDiWindow);
        }
    }

	/// <summary>
	/// Reset runs before the checks, so per-run state is cleared even when entry is then refused.
	/// </summary>
	public void ReqEnterFuben(table_shilian_model _model)
	{
        Reset();

		VerifyEnter(_model);
    }
	

	/// <summary>
	/// Returns 1 when the difficulty is already cleared (lastModelId at or above its id), 2 when it
	/// is not cleared but the hero's level is high enough, and 3 when the level is too low. With
	/// lastModelId 3, model 2 gives 1.
	/// </summary>
	public int GetState(table_shilian_model _model)
	{
		if (lastModelId >= _model.id)
        {
            return 1;
        }

        var heroLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
        if (heroLevel >= _model.open_level)
        {
            return 2;
        }

        return 3;
    }

	/// <summary>
	/// An empty string means the difficulty can be chosen. Any other result is the reason shown to
	/// the player.
	/// </summary>
	public string GetSelectedTip(table_shilian_model _model)
	{
		var state = GetState(_model);
        if (state == 3)
        {
            return (_model.open_level + "Lv. Unlock");//级解锁
        }

        if (state == 2)
        {
            int lastLoyalty = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().lastModelId;
            // Nothing cleared yet: only model 1 is open.
            if (lastLoyalty == 0 && _model.id == 1)
            {
                return string.Empty;
            }

            // Only the difficulty right after the last cleared one is open. With lastModelId 3,
            // model 4 returns empty, while model 6 returns a tip naming model 4.
            if (lastLoyalty + 1 == _model.id)
            {
                return string.Empty;
            }
            var lastmodel = DataBaseManager<HKShiLianModelManager, table_shilian_model>.GetInstance().GetShiLianModelById(lastLoyalty + 1);
	        
            return string.Format("Clear {0} difficulty to challenge", lastmodel.shilian_name_i18n);
        }

        return string.Empty;
    }

	/// <summary>
	/// Sweeping needs the difficulty cleared (state 1), entries and energy left, and enough
	/// diamonds. Only then does it open the sweep tip window and request the sweep for this model
	/// id.
	/// </summary>
	public void VerifySaoDang(table_shilian_model _model)
	{
		if (GetState(_model) != 1)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Clear this difficulty to purge", 0);//该难度完成后才可进行扫荡
            return;
        }

        if (!VerifyCommon(_model))
        {
            return;
        }

        int needDiamondNum = _model.moppingup_diamond;
        int hasDiamondNum = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.Diamond;
        
        if (hasDiamondNum < needDiamondNum)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Purging will consume [{1}]{0}[-] diamonds", needDiamondNum, HKFontColorDefine.H_D53448), 0);//扫荡共消耗[{1}]{0}[-]钻石
            return;
        }

        HKUIShilianSaodangTip window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIShilianSaodangTip>(HKUIDefine.WindowType.ShiLianSaodangTip);

        if (null != window)
        {
            window.RequestSaoDang(_model.id);
        }
    }

	/// <summary>
	/// Checks run in this order: hero level, then the selection tip, then entries and energy. The
	/// first failure shows its tip and stops the request.
	/// </summary>
	private void VerifyEnter(table_shilian_model _model)
	{
        int heroLevel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
        int hasEnterTimes = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().Data.HasEnterTimes;

        if (_model.open_level > heroLevel)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance()
                .sendRoleMsg(string.Format("{0} difficulty is available for player Lv. {1}", _model.shilian_name_i18n, _model.open_level), 0);

            return;
        }

        string temp = GetSelectedTip(_model);
        if (temp.Length > 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(temp, 0);
            return;
        }

        if (!VerifyCommon(_model))
        {
            return;
        }

        HKRequestManager.getInstance().enterShiLianZhiDi(_model.id);
    }

	/// <summary>
	/// Shared by entry and sweep. It fails when Data.EnterTimes is exactly 0 or when the hero's
	/// energy is below cost_sp.
	/// </summary>
	private bool VerifyCommon(table_shilian_model _model)
	{
		if (Data.EnterTimes == 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("No more free chance for today", 0);
			return false;
        }
	    
        var spriteHero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        int energy = spriteHero.Data.energy;

        if (energy < _model.cost_sp)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance()
                .sendRoleMsg(string.Format("Stamani is below [77e8ef]{0}[-], unable to enter", _model.cost_sp), 0);//体力[77e8ef]{0}[-]以下，无法进入
            return false;
        }

        return true;
    }

	public void BuyEnterTimes()
	{
		// A purchase is offered only when no entries are left.
		if (Data.EnterTimes > 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You have remaining entry, no purchase needed", 0);//您还有剩余进入次数，无需购买
            return;
        }
        
        CommonTools.DiamonBuyTimeOpen(HKBuySpConfirmUI.styleTypeDefine.ShiLian, 0);
    }

	/// <summary>
	/// Refreshes the trial window after a purchase.
	/// </summary>
	public void BuyEnterTimes_Back()
    {
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.ShiLianZhiDiWindow);
    }

	/// <summary>
	/// Registers the scene's shenfu and makes it friendly. Its behaviour is new and has no
	/// sub-nodes, and root motion is off. Its death triggers BossBirth. The progress window is
	/// opened if needed, because SetBossHP is called on it without a null check.
	/// </summary>
	public void InitShenfu(HKSpriteMonsterL _shenfu)
	{
		HKScene_ShiLianZhiDi.shenfu = _shenfu;
        _shenfu.GetComponent<Animator>().applyRootMotion = false;
        _shenfu.IsHitAfter = false;
        _shenfu.power = HKSpriteDefine.HKSpritePower.Friendly;
        _shenfu.Behavior = new HKAi_Behavior(_shenfu);
        _shenfu.Behavior.RemoveAllSubNodes();
        _shenfu.Behavior.DeadActions.Add(() => { HKScene_ShiLianZhiDi.BossBirth(); });

        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.ShiLianProgressWindow))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ShiLianProgressWindow);
        }
	        
	    var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKShiLianProgressWindow>(HKUIDefine.WindowType.ShiLianProgressWindow);

	    window.SetBossHP();
    }

	/// <summary>
	/// HP sent by the server. Zero or below forces BossBirth. Otherwise the shenfu's HP only goes
	/// down: with 500 now, 450 sets 450 and 600 leaves 500.
	/// </summary>
	public void ChangeShenfuHP(int _hp)
	{
		if (!CommonTools.IsInShilian())
	    {
	        return;
	    }

	    if (_hp <= 0)
	    {
	        CommonTools.WriteLog("服务器强制结束");
	        HKScene_ShiLianZhiDi.BossBirth();
	    }
	    else
	    {
	        if (HKScene_ShiLianZhiDi.shenfu == null)
	        {
	            return;
	        }

	        if (_hp < HKScene_ShiLianZhiDi.shenfu.Data.HP)
	        {
	            HKScene_ShiLianZhiDi.shenfu.Data.HP = _hp;
	        }
	    }
    }

	/// <summary>
	/// Two values: the entries left and the daily free entry count from HKGameParam.
	/// </summary>
	public int[] GetEnterNum()
	{
		return new[] {Data.EnterTimes, HKGameParam.shilian_day_free_Enter_count};
	}
}
