/*
 * Holds the trial-ground scene's shared static state: shenfu, the optional mercen and the isEnd
 * flag. EnterScene resets all three so nothing carries over from a previous run. BossBirth uses
 * isEnd to end a run exactly once, by stopping movement and calling SkillDead on HKShiLianManager.
 */
using System;
using UnityEngine;

/// <summary>
/// 试炼之地场景：玩家守护神符（shenfu）抵挡一波波怪物，佣兵（mercen）跟随作战；
/// 神符死亡或服务器强制结束时进入 BossBirth
/// </summary>
public class HKScene_ShiLianZhiDi : HKSceneStateBaseModel
{
    /// <summary>
    /// 被守护的神符
    /// </summary>
    public static HKSpriteMonsterL shenfu;

    /// <summary>
    /// 跟随主角的佣兵，没有时为null
    /// </summary>
    public static HKMercenL mercen;

    /// <summary>
    /// 本场是否已经结束（BossBirth 只处理一次）
    /// </summary>
    public static bool isEnd;

    public override void EnterScene(string _nextName = null, Action _loadEndEvent = null)
    {
        base.EnterScene(_nextName, _loadEndEvent);
        shenfu = null;
        mercen = null;
        isEnd = false;
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    public override void ExitScene()
    {
        base.ExitScene();
        // isEnd keeps its value on exit and is only cleared by the next EnterScene.
        shenfu = null;
        mercen = null;
    }

    /// <summary>
    /// 当前波数
    /// </summary>
    public static int GetRound()
    {
        return HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().round;
    }

    /// <summary>
    /// 把主角立刻移到出生点（服务器进场时给的中心点）；_onlyHero 为 false 时佣兵也一起移过去
    /// </summary>
    public static void SetHeroPostion(bool _onlyHero)
    {
        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero == null)
        {
            return;
        }
        // The birth point is read from HKShiLianManager at call time.
        Vector3 birth = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().heroBirthPostion;
        hero.transform.position = birth;
        if (!_onlyHero && mercen != null)
        {
            mercen.transform.position = birth;
        }
    }

    /// <summary>
    /// 神符被打死（或服务器强制结束）：本场结束，主角与佣兵停下，打开结算
    /// </summary>
    public static void BossBirth()
    {
        // A second call returns here, so the stop and death steps run once per run.
        if (isEnd)
        {
            return;
        }
        isEnd = true;
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().MoveStop();
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SkillDead();
    }
}
