/*
 * A singleton that holds the current world boss state and the settlement info received from the
 * server, and reacts to server events by driving UI windows, the camera and sprites. Entering runs
 * ReqEnterMap, then the server reply, then EnterMapCallBack, which stores the spawn position and
 * loads the scene. SetNewInfo replaces the state, keeps the local score, and runs the callback
 * queued by ReqNewInfo once the world boss window is showing. Timed steps such as camera focus,
 * countdowns and lock removal use DelayExecute, so they take effect after the calling method has
 * returned.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;
using HKWorldBossDefine;
using System;
using System.Globalization;

public class HKWorldBossManager : HKSingletonMonoBehaviour<HKWorldBossManager>
{
    /// <summary>
    /// Only Log checks this flag; Error always writes.
    /// </summary>
    public static bool isDebug = true;

    /// <summary>
    /// Reads through to the current data object, so the value changes whenever SetNewInfo swaps
    /// data.
    /// </summary>
    public int RebornNeedDamon
    {
        get
        {
            return data.NextRebornDamon;
        }
    }

    private HKWorldBossData data = new HKWorldBossData();

    public HKWorldBossData Data
    {
        get
        {
            return data;
        }
    }

    /// <summary>
    /// Stays null until GradeInfoBack stores the server's settlement.
    /// </summary>
    private HKGradeInfo gradeData;

    public HKGradeInfo Gradedata
    {
        get
        {
            return gradeData;
        }
    }

    public List<int> MuBiaoYiLingQuList = new List<int>();

    //是否初始化
    public bool IsInit
    {
        // data starts as a new instance, so this is true unless SetNewInfo is given null.
        get
        {
            return data != null;
        }
    }

    public bool HasBlueTips
    {
        get
        {
            // Zero or negative EnterTimes, or no data, gives false.
            if (data != null && data.EnterTimes > 0)
            {
                return true;
            }

            return false;
        }
    }

    #region 外部调用的方法
    /// <summary>
    /// 申请数据，保存数据返回后的回调
    /// </summary>
    public void ReqNewInfo(Action _action = null)
    {
        Log("申请数据");
        // Sends nothing here. It only stores the callback, replacing any pending one, and
        // SetNewInfo runs it later.
        EnterTeamAction = _action;
    }

    /// <summary>
    /// 玩家（自己）复活
    /// </summary>
    /// <param name="_roleID"></param>
    public void PlayerReborn(int _roleID)
    {
        // Compares the role ID, as a string, with the hero's LocalId to choose the local-hero
        // path.
        if (_roleID.ToString() == HKSpriteManager.GetInstance().Hero.LocalId)
        {
            Log("英雄复活");
            // Swaps the revive window for the combat HUD windows before reviving the hero.
            HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.RebornWindow);
            HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton);
            HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo);
            HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
            HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.BianShenControlWindow);
            HKHeroL hero = HKSpriteManager.GetInstance().Hero;
            hero.SpriteRevive();
            hero.Data.HP = hero.Data.hp_max;
            // Banlock lasts three seconds: the delayed callback removes it from the same hero
            // reference.
            hero.AddDisableAction(HKSpriteStateDisableActionDefine.Banlock);
            HKToolsUtil.GetInstance().DelayExecute(3, () =>
            {
                hero.RemoveDisableAction(HKSpriteStateDisableActionDefine.Banlock);
            });
        }
        else
        {
            // Checking ContainsKey before using the indexer avoids a KeyNotFoundException. Unknown
            // IDs are logged and ignored.
            if (!HKSpriteManager.GetInstance().otherPlayers.ContainsKey(_roleID.ToString()))
            {
                HKDebug.Error("没有找到需要复活的角色,ID:" + _roleID, "HKDEBUG");
                return;
            }
            HKPlayerL player = HKSpriteManager.GetInstance().otherPlayers[_roleID.ToString()];
            if (player != null)
            {
                Log(player.Data.m_name_i18n + "复活");
                player.SpriteRevive();
                player.Data.HP = player.Data.hp_max;
            }
        }
    }

    /// <summary>
    /// 角色进入相机
    /// </summary>
    public void EnterSceneCamera()
    {
        HKUIBlackWindow.SetBlackWindow(1.5f);
    }

    /// <summary>
    /// 设置镜头
    /// </summary>
    public void SetWorldBossCamera()
    {
        if (CommonTools.IsInWorldBossScene())
        {
            HKSmoothFollow smoothFollow = HKCameraManager.GetInstance().GetSmoothFollow();
            // These fixed follow-camera values apply only inside the world boss scene; elsewhere
            // the camera is left unchanged.
            smoothFollow.distance = 25.97f;
            smoothFollow.height = 15.26f;
            smoothFollow.heightDamping = 15f;
            smoothFollow.rotationDamping = 15;
            smoothFollow.myRotation = 230;
            HKCameraManager.GetInstance().GetMainCamera().fieldOfView = 30;
        }
    }
    /// <summary>
    /// BOOS特效
    /// </summary>
    public void SetFocusMonster()
    {
        Log("世界BOSS特写");
        // Boss 7004 in the world boss scene takes a short path: close the dialog, turn the boss
        // toward the hero, then after 1.5 s restore the joystick and camera. Any other case runs
        // the full focus sequence.
        if (CommonTools.IsInWorldBossScene() && HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.TodayBossId == 7004)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlotDialogWindow);
            HKSpriteL boss = GetBoss();
            boss.Behavior.Rotate(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform, 0.1f);
            HKToolsUtil.GetInstance().DelayExecute(1.5f, () =>
            {
                HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
                SetWorldBossCamera();
            });
        }
        else
        {
            // Both timers start now, so the 7 s restore runs 6.5 s after the focus begins.
            HKToolsUtil.GetInstance().DelayExecute(0.5f, () =>
            {
                //镜头特写
                FocusMonster();
            });
            HKToolsUtil.GetInstance().DelayExecute(7, () =>
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlotDialogWindow);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SceneRankingWindow);
                HKUISceneRankingWindow UIScene = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISceneRankingWindow>(HKUIDefine.WindowType.SceneRankingWindow, true);
                if (UIScene != null)
                {
                    // Resets the ranking window's Pingjia to 0 whenever it is found.
                    UIScene.SetPingjia(0);
                }
                SetWorldBossCamera();
            });
        }
    }

    /// <summary>
    /// 获取今日BOSS
    /// </summary>
    /// <returns></returns>
    private HKSpriteL GetBoss()
    {
        // In the world boss scene, finds the boss by TodayBossId as its local id. In the guild
        // boss scene, takes the first monster flagged isWorldMonster. Any other scene gives null,
        // which is logged.
        HKSpriteL spr = null;
        if (CommonTools.IsInWorldBossScene())
        {
            spr = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(data.TodayBossId.ToString());
        }
        else if(CommonTools.IsInGuildBossScene())
        {
            foreach (var item in HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().monsters)
            {
                if (item.Value.isWorldMonster == true)
                {
                    spr = item.Value;
                    break;
                }
            }
        }

        if (spr == null)
        {
            Debug.LogError("没有找到世界BOSS:" + data.TodayBossId);
            return null;
        }
        return spr;
    }

    //镜头聚焦世界BOSS
    private void FocusMonster()
    {
        HKSpriteL boss = GetBoss();
        // Turns the boss toward the main camera and focuses on it. The dialog opens at once, but
        // its title is set with the boss name one second later.
        boss.Behavior.Rotate(HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCameraGameObject().transform, 0.1f);
        HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().FoCus(boss.HKTransform, new Vector3(11, 8, 0), new Vector3(0, 2f, 0), 5f, 1f, 1f, false);
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlotDialogWindow);
        HKPlotDialogWindow plot = obj.GetComponent<HKPlotDialogWindow>();
        HKUIFocusWindow.TitleType selected = HKUIFocusWindow.TitleType.Boss;
        HKToolsUtil.GetInstance().DelayExecute(1f, () =>
        {
            plot.SetFoCus(selected, boss.Data.m_name_i18n);
        });
    }

    /// <summary>
    /// 设置新的数据
    /// </summary>
    /// <param name="_data"></param>
    public void SetNewInfo(HKWorldBossData _data)
    {
        Log("返回数据");
        // Copies SelfJiFen from the old data into the incoming data, so a refresh keeps the local
        // score.
        if (data != null)
        {
            _data.SelfJiFen = data.SelfJiFen;
        }
        data = _data;
        GameObject windowObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldBossWindow);
        // The callback runs only when the window exists and is active. Otherwise it stays pending
        // for a later SetNewInfo. It is cleared after running, so it runs once.
        if (windowObj != null && windowObj.activeSelf == true)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.WorldBossWindow);
            if (EnterTeamAction != null)
            {
                EnterTeamAction();
                EnterTeamAction = null;
            }
        }
    }

    public void ShutJiFenJiangLi(List<int> _list)
    {

    }

    public void ShutSelfJiFen(HKWorldBossData _data)
    {
        // Takes only SelfJiFen from the incoming data; the rest of the current state is untouched.
        data.SelfJiFen = _data.SelfJiFen;
    }

    #endregion

    #region 进入地图
    /// <summary>
    /// 请求进入地图
    /// </summary>
    public void ReqEnterMap()
    {
        Log("申请进入副本");
        HKRequestManager.getInstance().reqApplayEnterWorldBossScene();
    }

    /// <summary>
    /// 返回进入小关卡通知
    /// </summary>
    public void EnterMapCallBack(Vector3 _bornPos)
    {
        data.BornPos = _bornPos;
        Log("进入副本,出生坐标：" + _bornPos);
        // The spawn position is stored in data and in the static HKScene_GuildBoss.EnterPos before
        // the async load starts.
        HKScene_GuildBoss.EnterPos = _bornPos;
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_WorldBoss02");
    }

    private System.Action EnterTeamAction;
    #endregion

    //得到了服务器结算信息
    public void GradeInfoBack(HKGradeInfo _info)
    {
        Log("得到了来自服务器的结算信息");
        gradeData = _info;
        foreach (HKGradeItem item in _info.GradeItems)
        {
            Log("玩家名字：" + item.Name + ". 伤害比例:" + item.DamRadio.ToString("P", CultureInfo.InvariantCulture) + ".物品数量：" + item.Items.Count);
        }
        // Counts down by scheduling one timer per second. At 1–4 s it shows "4 sec to result" down
        // to "1 sec to result" (5 - i1). At 5 s it opens and refreshes the grade window.
        for (int i = 5; i > 0; i--)
        {
            // C# for loops share one variable across iterations, so without this copy every
            // closure would see i after the loop ends, which is 0.
            int i1 = i;
            HKToolsUtil.GetInstance().DelayExecute(i, () =>
            {
                if (i1 != 5)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("{0} sec to result", 5 - i1));
                }
                else
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TimeSpaceGradeWindow);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.TimeSpaceGradeWindow);
                }
            });
        }
    }

	public table_monster_model GetCurrentBossData()
	{
		// With no data it logs an error and returns null. A missing table entry is only logged,
		// and null is still returned.
		if (data == null)
		{
			Error("没有初始化怎么会得到当前数据？");
			return null;
		}
		table_monster_model model = HKSpriteBaseModelManager.GetInstance().GetMonsterDataById(data.TodayBossId);

		if (model == null)
		{
			Log("没有找到怪物："+data.TodayBossId+"数据");
		}

		return model;

	}

	/// <summary>
	/// 服务器吃了魂池
	/// </summary>
	/// <param name="_id"></param>
	/// <param name="_isHp"></param>
	public void EatHotPoolToServer(int _id,bool _isHp)
	{
		Log("我吃了魂池："+_id+"已经告诉服务器了");
		// Sends the pool id and the hp flag to the server; nothing local changes here.
		HKRequestManager.getInstance().EatHpMpPool(_id,_isHp);
	}

	/// <summary>
	/// 玩家吃了魂池
	/// </summary>
	/// <param name="_id"></param>
	/// <param name="_playerId"></param>
	public void EatHotPoolToPlayer(int _id, int _playerId)
	{
		// Uses only the first trap with this id. It must be a Trap_Com_HPGPAdd and the player must
		// exist. Each failed check logs and returns before Dead applies the pool to the player.
		List<HKTrapBase> _trapList = HKGuanQiaPlay.GetTrap(_id);
		if (_trapList.Count == 0)
		{
			Error("没有找到池子："+_id);
			return;
		}
		HKTrapBase _trap=_trapList[0];
		Trap_Com_HPGPAdd _addPool=_trap as Trap_Com_HPGPAdd;
		if(_addPool==null)
		{
			Error("机关:"+_id+"不是池子啊");
			return;
		}
		HKSpriteL _spr=HKSpriteManager.GetInstance().FindPlayrById(_playerId.ToString());
		if(_spr==null)
		{
			Error("找不到玩家："+_playerId);
			return;
		}
		Log("玩家:"+_spr.Data.m_name_i18n+"吃了池子"+_id);
		_addPool.Dead(_spr);
	}

	#region 添加佣兵
	/// <summary>
	/// 为自己添加出战佣兵
	/// </summary>
	public HKMercenL AddMyMercenL()
    {
        HKMercenBaseData _model = GetFightMercenL();
        if (_model != null)
        {
            // Takes the first position returned near the hero and raises it 0.1 on y before
            // spawning the mercenary.
            List<Vector3> posList = HKFindTools.GetPosInRange(HKSpriteManager.GetInstance().Hero.HKTransform.position, 3, 2, 1);
            Vector3 pos = posList[0];
            pos.y += 0.1f;
            HKMercenL mercenL = HKSpriteManager.GetInstance().AddMercenEnterMap(HKSpriteManager.GetInstance().Hero, _model, pos, Vector3.zero, _model);
            mercenL.MoveEffect();
            // LocalId is set to the server id, so lookups by local id match the server. The AI
            // behaviour is created and entered before the server is told the mercenary was born.
            mercenL.LocalId = mercenL.serverID.ToString();
            mercenL.Behavior = new HKAi_Behavior(mercenL);
            mercenL.Behavior.Enter();
            HKRequestManager.getInstance().reqMercenLBornInInstance(mercenL.serverID);
            return mercenL;
        }
        return null;
    }

    public HKMercenBaseData GetFightMercenL()
    {
        if (HKSpriteManager.GetInstance().Hero == null)
        {
            return null;
        }
        HKMercenBaseData mercen = null;
        // A mercenFightId of zero or less means no mercenary is set to fight: this is logged and
        // null is returned. A missing hero returns null earlier.
        if (HKMercenNetData.GetInstance().mercenFightId > 0)
        {
            mercen = HKMercenNetData.GetInstance().GetMercenBaseDataById(HKMercenNetData.GetInstance().mercenFightId);
        }
        else
        {
            HKDebug.Log("角色没有佣兵出战", "g", "HKDEBUG");
        }
        return mercen;
    }
    #endregion

    #region 下一个BOSS

    public table_monster_model GetNextBossData()
    {
        if (data == null)
        {
            HKDebug.Error("没有初始化怎么会得到当前数据？", "HKDEBUG");
            return null;
        }
        // Same as GetCurrentBossData, but for NextdayBossId.
        table_monster_model model = HKSpriteBaseModelManager.GetInstance().GetMonsterDataById(data.NextdayBossId);

        if (model == null)
        {
            Log("没有找到怪物："+data.NextdayBossId+"数据");
        }

        return model;
    }
    #endregion


    #region 调试
    /// <summary>
    /// 因为debug问题全部开启
    /// </summary>
    /// <param name="str"></param>
    public static void Log(string str)
    {
        // Output is dropped while isDebug is false.
        if (!isDebug)
            return;
        HKDebug.Log(str, "g", "世界BOSS");
    }

    public static void Error(string str)
    {
        HKDebug.Error(str, "世界BOSS");
    }
    #endregion
}
