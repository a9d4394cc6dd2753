/*
 * Holds the Kuafuzhan state: task models keyed by task type and one shared boss reward status.
 * SetTask initialises each model before storing it so readers of GetTask get prepared data, and
 * SetBossRewardServerModel turns the server's integer reward type into the enum.
 */
using GameCoreLib;

using System;
using System.Collections.Generic;

public class HKKuafuzhanDataManager : HKSingletonMonoBehaviour<HKKuafuzhanDataManager>
{
    /// <summary>
    /// 当前任务的数据集合
    /// </summary>
    public Dictionary<HKKuafuzhanDefine.TaskType , HKKuafuzhanTaskModelBase> taskDic = new Dictionary<HKKuafuzhanDefine.TaskType, HKKuafuzhanTaskModelBase>();
    /// <summary>
    /// 操作时，敌人是否是我服
    /// </summary>
    public bool fightIsMyServer = true;
    /// <summary>
    /// 外敌奖励的数据
    /// </summary>
    public HKKuafuzhanBossRewardServerModel bossRewardServerModel = new HKKuafuzhanBossRewardServerModel();

    public void ClearData()
    {
        taskDic.Clear();
    }
    /// <summary>
    /// 更新任务信息
    /// </summary>
    public void SetTask( HKKuafuzhanTaskModelBase _model )
    {
        // InitData runs before the model is stored, so a model that is in the dictionary has
        // already been initialised.
        _model.InitData();
        // Only one model is kept per task type, and a newer model for the same type replaces the
        // older one.
        if( taskDic.ContainsKey( _model.taskType ) )
        {
            taskDic[ _model.taskType ] = _model;
        }
        else
        {
            taskDic.Add( _model.taskType , _model );
        }
    }
    public HKKuafuzhanTaskModelBase GetTask( HKKuafuzhanDefine.TaskType _taskType )
    {
        if( taskDic.ContainsKey( _taskType ) )
        {
            return taskDic[ _taskType ];
        }
        // A task type that was never set, or was removed by ClearData, gives null, so callers must
        // check the result.
        return null;
    }
    public void SetBossRewardServerModel( int _type , bool _isReceived )
    {
        HKKuafuzhanDefine.BossRewardType resType = HKKuafuzhanDefine.BossRewardType.None;
        // An integer that is not a defined BossRewardType falls back to None, which makes both
        // IsShowRed overloads return false for it.
        if( Enum.IsDefined( typeof( HKKuafuzhanDefine.BossRewardType ) , _type ) )
        {
            resType = (HKKuafuzhanDefine.BossRewardType)_type;
        }
        bossRewardServerModel.receiveState = resType;
        bossRewardServerModel.isReceived = _isReceived;
    }
}
