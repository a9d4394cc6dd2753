/// <summary>
/// 场景触发器（NewTriggerManage）的条件与事件定义。The configs store these as numbers (EventIndex is
/// cast to the event enum of its category), so the order matters; it is guessed from the order of
/// the cases in NewTriggerManage, as the config data is not in the code.
/// </summary>
public class HKTriggerEventDefine
{
    /// <summary>
    /// 触发器事件的类别；每个类别的事件序号（TriggerConfigBase.EventIndex）转成下面对应的枚举。
    /// </summary>
    public enum TriggerTypes
    {
        MonsterQun,
        Trap,
        Monster,
        Camera,
        Hero,
        Plot,
        ObjectContorl,
        Mercen,
    }

    /// <summary>
    /// 怪物AI触发条件
    /// </summary>
    public enum MonsterAiCondition
    {
        Node,
    }

    /// <summary>
    /// 怪物群触发条件
    /// </summary>
    public enum MonsterQunCondition
    {
        Num,
    }

    /// <summary>
    /// 怪物AI事件
    /// </summary>
    public enum MonsterAiEvent
    {
        Clearance,
        HideMonster,
        SetMonsterAi,
    }

    /// <summary>
    /// 怪物群事件
    /// </summary>
    public enum MonsterQunEvent
    {
        AddQun,
        DelQun,
    }

    /// <summary>
    /// 机关事件
    /// </summary>
    public enum TrapEvent
    {
        AddTrap,
        DelTrap,
        AddObject,
        AddSceneItem,
        LoopTrap,
        PlayTrapAnimation,
        PlaySceneTrap,
        TrapMessage,
        CommitTask,
        SceneWayPoint,
        RangeEvent,
        SetTrapShader,
        OpenAndCloseSceneTrap,
        TrapCallback,
        SetGuanQiaValue,
        LogicGuanQiaValue,
        DesotrySceneItem,
        SetWayPoint,
        PlayEffectInWorld,
        BanTask,
        DirectionGuildController,
        DestoryAllMonster,
        AutoFightLogic,
    }

    /// <summary>
    /// 镜头（剧情）事件
    /// </summary>
    public enum HKCameraEvent
    {
        ActiveGameobject,
        CameraPath,
        ActiveMainCamera,
        SetTransform,
        PlayAnimation,
        ActiveObj,
        SetAniamtorSpeed,
        SetGameSpeed,
        Hide_ShowUI,
        FirstMonster,
        PlaySound,
        MainCameraChange,
        PlayTimeNode,
        SetBlackWindow,
        StopGuanQiaTime,
        SetScreenEffect,
    }

    /// <summary>
    /// 主角事件
    /// </summary>
    public enum HkHeroEvent
    {
        HeroEnterMap,
        PlayAnimation,
    }

    /// <summary>
    /// 剧情事件
    /// </summary>
    public enum PlotTrap
    {
        OpenFunctionWindow,
        MoveCamera,
        PlayPlot,
        SetFoCus,
        SetTask,
        AddTaskProc,
        HideCityNpc,
        OpenSkipButton,
        CloseSkipButton,
    }

    /// <summary>
    /// 物体控制事件
    /// </summary>
    public enum ObjectControl
    {
        PlayAnimtion,
        CastSpell,
        MoveToPos,
        LookToObject,
        Dead,
        SetAttackTarget,
        AiControl,
        Speak,
        SetBossCamera,
        CoinBoxDrop,
        RandomInit,
        SetTransform,
        SetCameraTarget,
        ChangeAi,
        ChangeShader,
        ChangePower,
        MoveCamera,
        Invincible,
        PlayEffectWithTarget,
        DropItems,
        PosSetting,
    }

    /// <summary>
    /// 佣兵事件
    /// </summary>
    public enum HKMercenEvent
    {
        AddQun,
        QunClear,
        TongGuan,
    }
}
