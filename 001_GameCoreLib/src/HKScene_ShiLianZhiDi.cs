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
    /// 进场时主角的位置（城镇中心点），技能召回时回到这里
    /// </summary>
    private static Vector3 heroBornPosition;
    private static bool hasBornPosition;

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
        hasBornPosition = false;
        SetHeroPostion(true);
        if (_loadEndEvent != null)
        {
            _loadEndEvent();
        }
    }

    public override void ExitScene()
    {
        base.ExitScene();
        shenfu = null;
        mercen = null;
        hasBornPosition = false;
    }

    /// <summary>
    /// 当前波数
    /// </summary>
    public static int GetRound()
    {
        return HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().round;
    }

    /// <summary>
    /// _record 为 true 时记下主角当前位置为中心点；为 false 时把主角和佣兵立刻移回中心点
    /// </summary>
    public static void SetHeroPostion(bool _record)
    {
        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero == null)
        {
            return;
        }
        if (_record)
        {
            heroBornPosition = hero.transform.position;
            hasBornPosition = true;
            return;
        }
        if (!hasBornPosition)
        {
            return;
        }
        hero.transform.position = heroBornPosition;
        if (mercen != null)
        {
            mercen.transform.position = heroBornPosition;
        }
    }

    /// <summary>
    /// 神符被打死（或服务器强制结束）：本场结束，主角与佣兵停下，打开结算
    /// </summary>
    public static void BossBirth()
    {
        if (isEnd)
        {
            return;
        }
        isEnd = true;
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().MoveStop();
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SkillDead();
    }
}
