/*
 * A singleton component that only stores public per-battle values: a win count, a score and its
 * limit, a start tick and time limit, two HP fractions, a core sprite, soldier and kill counters,
 * and a rival player list. Other code reads and writes these fields directly.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;
[Hotfix]
public class HKBattleOfAbyssDataManager : HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>
{
    public float win_count        = 0;
    public float score            = 0;
    public float score_limit      = 0;
    public float begin_tick       = 0;
    public int time_limit         = 0;

    public float hp_percent_1     = 1f;
    public float hp_percent_2     = 1f;
    public HKSpriteL brokenCore = null;

    public int soldier_num_1      = 0;
    public int soldier_num_2      = 0;

    public int kill_num_1         = 0;
    public int kill_num_2         = 0;
    public int kill_num_3         = 0;
    public int kill_num_4         = 0;
    
    //敌方玩家数据
    public List<HKUITeamInfoPlayerModel> rivalList = null; 

    /// <summary>
    /// 数据重置
    /// </summary>
    public void ResetData()
    {
        // Only the soldier, kill and HP fields are reset. The score, win count, timing values,
        // brokenCore and rivalList keep their current values.
        soldier_num_1 = 0;
        soldier_num_2 = 0;

        kill_num_1 = 0;
        kill_num_2 = 0;
        kill_num_3 = 0;
        kill_num_4 = 0;

        hp_percent_1 = 1f;
        hp_percent_2 = 1f;
    }

    public void Clear()
    {
        
    }
}
