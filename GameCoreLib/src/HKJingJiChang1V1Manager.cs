/*
 * Singleton that keeps the 1v1 arena state and drives matchmaking. Request methods check UIState,
 * send through HKRequestManager and open a waiting window. The matching _Back methods move UIState
 * between Menu, Matching and Matched, then refresh the arena window only if it is open. It also
 * serves reward lookups by rank from a lazily loaded table, finds the hero's leaderboard row and
 * computes remaining daily entries. It can apply cached fashion and effect levels to a player
 * object.
 */
using System;
using System.Collections.Generic;
using CatLib;
using DG.Tweening;
using HKJingJiChang1V1Define;
using UnityEngine;
using UnityEngine.Events;
using XLua;
using System.Linq;

public class HKJingJiChang1V1Manager : HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>
{
    public HKJingJiChang1V1Define.HKSingleFightingUIState UIState;
    public HKJingJiChang1V1Define.HKSingleFightData data;
    public HKJingJiChang1V1Define.RoelInfo EnemyInfo;
    public int MyCompetitivePoints = 0;
    public bool isMacth = false;

    /// <summary>
    /// Entries used today, extra entries bought, and a countdown value; GetEnterNum combines the
    /// first two with the daily base.
    /// </summary>
    public int enterNum = 0;
    public int hasBuyNum = 0;
    public int timeCountDown = 0;

    /// <summary>
    /// Leaderboard rows keyed by an int; ScoreRankOfMySelf searches its values by name.
    /// </summary>
    public Dictionary<int, HKJingJiChang1V1Define.RankingData> RankingDataDict =
        new Dictionary<int, HKJingJiChang1V1Define.RankingData>();

    public List<table_xianxue_rank_reward> rewardsInfoList = new List<table_xianxue_rank_reward>();

    /// <summary>
    /// Default reward list of four entries, readable and replaceable through NormalRerwardList.
    /// </summary>
    private List<RewardItem> normalRerwardList = new List<RewardItem>()
    {
        new RewardItem(1325, 1),
        new RewardItem(1316, 1),
        new RewardItem(1326, 1),
        new RewardItem(1349, 1),
    };



    public HKFashionEquipVo ShowFashionWeapon;
    public HKFashionEquipVo ShowFashionCoat;
    public HKFashionEquipVo ShowFashionHand;
    public HKFashionEquipVo ShowFashionWing;

    public int gem_lv;
    public int strengthen_lv;

    public HKJingJiChang1V1Manager()
    {
        // Created here so data is never null once the singleton exists.
        data = new HKSingleFightData();
    }

    public List<RewardItem> NormalRerwardList
    {
        get { return normalRerwardList; }
        set { normalRerwardList = value; }
    }

    #region Func

    /// <summary>
    /// Clears the list, then fills it from the reward table only when the table has rows. An empty
    /// table leaves it empty, so GetRewardInfoByRanking tries loading again on each call.
    /// </summary>
    public void LoadRewardInfos()
    {
        rewardsInfoList.Clear();
        if (DataBaseManager<HKJingJiChangDataManager, table_xianxue_rank_reward>.GetInstance().Datas.Count > 0)
        {
            rewardsInfoList = DataBaseManager<HKJingJiChangDataManager, table_xianxue_rank_reward>.GetInstance().Datas
                .Values.ToList();
        }
    }

    #endregion

    #region getter

    public int SystemOpenLevel
    {
        get
        {
            // Reads the module-open entry for Pvp1V1 and exposes its unlock level.
            var model = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance()
                .GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.Pvp1V1);
            return model.unlock_level;
        }
    }

    public HKHeroL hero
    {
        get { return HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero; }
    }

    public HKUIJingJiChang1V1Window window
    {
        get
        {
            // Looked up on every access and may be null when the window is not open, which is why
            // callers check it.
            return HKSingletonMonoBehaviour<HKUIManager>.GetInstance()
                .GetWindow<HKUIJingJiChang1V1Window>(HKUIDefine.WindowType.JingJiChang1V1MathWindow);
        }
    }

    #endregion

    #region InvitationFunction

    /// <summary>
    /// 邀请返回
    /// </summary>
    /// <param name="_id"></param>
    /// <param name="_name"></param>
    public void InvitationAsk_Back(int _id, string _name)
    {
        // Shows a countdown confirm dialog naming the challenger. Confirming sends Agree for that
        // player id and declining sends Cancle, both through InvitationRsult.
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindowCountDown(new Action<bool, object>((_isOk,j)=>
        {
            if (_isOk)
            {
                InvitationRsult(_id, HKJingJiChang1V1Define.InvitaionResultType.Agree);
            }

            else
            {
                InvitationRsult(_id, HKJingJiChang1V1Define.InvitaionResultType.Cancle);
            }
        }), string.Format("[7EADB8][C7E8EF]{0}[-] wants to challenge you, accept?", _name),null,true,10);
    }

    /// <summary>
    /// 邀请别人
    /// </summary>
    /// <param name="_playerId"></param>
    public void InvitaionOtherPlayer(int _playerId)
    {
        HKDebug.Log("我邀请了：" + _playerId, "g", "HKDEBUG");
        HKRequestManager.getInstance().InvitaionOtherPlayer(_playerId);
    }

    /// <summary>
    /// 邀请结果
    /// </summary>
    /// <param name="_playerId"></param>
    /// <param name="_type"></param>
    public void InvitationRsult(int _playerId, HKJingJiChang1V1Define.InvitaionResultType _type)
    {
        // The result type is sent to the server as a byte.
        HKRequestManager.getInstance().InvitationMeResult(_playerId, (byte) _type);
        HKDebug.Log(_playerId + "邀请我干一架，我" + _type.ToString() + "了", "g", "HKDEBUG");
    }

    #endregion

    #region 单人PVP数据请求

    /// <summary>
    /// 请求单人pvp数据
    /// </summary>
    public void reqData()
    {
        HKRequestManager.getInstance().req1v1Data();
    }

    /// <summary>
    /// 进入匹配
    /// </summary>
    public void ReqMatching()
    {
        // Matching can start only from the Menu state. If the hero's PvP vigor is below the
        // required amount, a vigor prompt is broadcast and nothing is sent. Otherwise the join
        // request goes out and a waiting window opens with empty text.
        if (UIState != HKJingJiChang1V1Define.HKSingleFightingUIState.Menu)
        {
            return;
        }

        if (hero.Data.currPVPVigor < HKGameParam.pvp1v1NeedVigor)
        {
            HKEventSystem.getInstance()
                .broadcastEvent(EventSystemEnum.ShowPromptBox,
                    (object)HKTreaSureDefine.TreaSureType.PVPVigor);
            return;
        }

        HKRequestManager.getInstance().joinJingJiChang1V1();
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow(string.Empty);
    }

    /// <summary>
    /// 匹配响应
    /// </summary>
    public void Matching_Back()
    {
        // Sets Matching before touching the window so the state is correct even when no window is
        // open.
        UIState = HKJingJiChang1V1Define.HKSingleFightingUIState.Matching;
        if (window != null)
        {
            window.ToMatching();
        }
    }

    /// <summary>
    /// 匹配操作
    /// </summary>
    public void JoinNumChange()
    {
        // The entry count display is refreshed only while in Menu.
        if (UIState == HKJingJiChang1V1Define.HKSingleFightingUIState.Menu)
        {
            if (window != null)
            {
                window.ReferEnterNum();
            }
        }
    }

    /// <summary>
    /// 匹配成功
    /// </summary>
    public void Matched_Back()
    {
        // If the state is still Menu and the invitation config flag is on, the matched screen is
        // skipped and the scene loads directly. Otherwise the state becomes Matched and the window
        // shows it.
        if (UIState == HKJingJiChang1V1Define.HKSingleFightingUIState.Menu && HKDevSystemConfig.JingJiChang_Invitation) //手动开启是否需要确认
        {
            HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().EnterScene();
            return;
        }

        UIState = HKJingJiChang1V1Define.HKSingleFightingUIState.Matched;
        if (window != null)
        {
            window.ToMatched();
        }
    }

    /// <summary>
    /// 进入场景
    /// </summary>
    public void EnterScene()
    {
        // Resets to Menu before loading so the arena UI starts from the menu on the next visit.
        UIState = HKJingJiChang1V1Define.HKSingleFightingUIState.Menu;
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneAsyncByName("HKScene_1V1Test");
    }

    /// <summary>
    /// 请求取消匹配接口
    /// </summary>
    public void CancelMatching()
    {
        // Only valid while Matching; from any other state the cancel request is not sent.
        if (UIState != HKJingJiChang1V1Define.HKSingleFightingUIState.Matching)
        {
            return;
        }
        HKRequestManager.getInstance().reqCancelMatching();
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow(string.Empty);
    }

    public void CancelMatching_Back()
    {
        // Returns to Menu and drops the stored opponent.
        UIState = HKJingJiChang1V1Define.HKSingleFightingUIState.Menu;
        if (window != null)
        {
            window.CancenMatching_Back();
        }

        EnemyInfo = null;
    }

    /// <summary>
    /// 响应排行榜的返回
    /// </summary>
    public void RankingList_Back()
    {
        // The ranking window is refreshed only if the arena window is open.
        if (window != null)
        {
            window.OnOpenRankingWindow_Back();
        }
    }
    #endregion

    #region Others

    /// <summary>
    /// 我的排行信息
    /// </summary>
    /// <returns></returns>
    public RankingData ScoreRankOfMySelf()
    {
        // Returns the first row whose RoleName equals the hero's m_name_i18n, in dictionary
        // enumeration order, or null if none matches.
        foreach (var _rankingData in RankingDataDict.Values)
        {
            if (_rankingData.RoleName == HKSpriteManager.GetInstance().Hero.Data.m_name_i18n)
            {
                return _rankingData;
            }
        }

        return null;
    }

    /// <summary>
    /// 根据排行榜名次得到相应奖励信息
    /// </summary>
    /// <param name="ranking"></param>
    /// <returns></returns>
    public table_xianxue_rank_reward GetRewardInfoByRanking(int ranking)
    {
        // Returns null when no row covers the rank.
        table_xianxue_rank_reward rankReward = null;
        if (rewardsInfoList.Count <= 0)
            LoadRewardInfos();
        foreach (var reward in rewardsInfoList)
        {
            // Both bounds are inclusive, and the last matching row in list order wins. For
            // example, rank 10 matches a row with min 4 and max 10.
            if (ranking >= reward.min_rank && ranking <= reward.max_rank)
            {
                rankReward = reward;
            }
        }

        return rankReward;
    }

    /// <summary>
    /// Same as the RoelInfo version, but it uses this manager's cached fashion and effect levels
    /// and passes null instead of the player's GameObject to RefershEquipmentFX.
    /// </summary>
    public void RefershEquipEffect(HKPlayerL _playerL)
    {
        if (null == _playerL)
        {
            return;
        }

        HKPlayerL.WingShowOrHide(_playerL.transform, _playerL.WingData, true);
        _playerL.FashionCoat = ShowFashionCoat;
        _playerL.FashionWeapon = ShowFashionWeapon;
        _playerL.FashionHand = ShowFashionHand;
        _playerL.RefershEquipmentFX(strengthen_lv,gem_lv, null);
    }

    /// <summary>
    /// Builds item models from equipped items, then fashion equips. ReplaceFashionEquip may rewrite
    /// the list by ref before ChangeCloth applies it.
    /// </summary>
    public void ChangePlayerCloth(HKPlayerL _playerL)
    {
        var _fashionEquip = new List<table_item_model>();
        var _items = _playerL.Data.items;
        for (int i = 0; i < _items.Count; i++)
        {
            _fashionEquip.Add(_items[i].itemModel);
        }

        var list = new List<HKFashionEquipVo>(_playerL.Data.fashionEquips);
        for (int i = 0; i < list.Count; i++)
        {
            _fashionEquip.Add(list[i].GetEquipModel());
        }

        if (null != _fashionEquip)
        {
            HKItemDataManager.GetInstance().ReplaceFashionEquip(ref _fashionEquip);
            HKClothManager.ChangeCloth(_playerL.gameObject, _fashionEquip.ToArray(), _playerL.Data);
        }
        else
        {
            HKClothManager.ChangeCloth(_playerL.gameObject, new table_item_model[0], _playerL.Data);
        }
    }

    public bool IsOpenByModuleId()
    {
        // Activity id checked by this method; the result is true only when that activity's state
        // is Start.
        var moduleId = 10029;
        var isOpen = false;
        var activityData = HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().GetDataById(moduleId);
        if (activityData.m_ActivityState == HKActivityState.Start)
        {
            isOpen = true;
        }

        return isOpen;
    }

    /// <summary>
    /// Returns {remaining, max}. For example, a daily base of 5, 2 bought and 3 used gives max 7
    /// and remaining 4.
    /// </summary>
    public int[] GetEnterNum()
    {
        var maxEnterNum = HKGameParam.jingjichang_day_enter_num +
                          HKJingJiChang1V1Manager.GetInstance().hasBuyNum;
        var todayEnterNum =
            maxEnterNum - HKJingJiChang1V1Manager.GetInstance().enterNum;
        return new int[] {todayEnterNum, maxEnterNum};
    }

    #endregion
}
