/*
 * Handles an abyss battle result. It reads the winner, the broken core's model id and grid cell,
 * then score, score cap and win streak in that wire order. The three counters go into
 * HKBattleOfAbyssDataManager, the core sprite is found or created, and the result window opens
 * with the winner.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 深渊之战积分结果返回
/// </summary>
public class C107801_BattleOfAbyss_Fight_Result_Back
{
    public static void parseData()
    {
        int result = HKNetWorkMessageBack.ReadByte(); //胜利方

        int monster_model_id = HKNetWorkMessageBack.ReadInt();
        short monster_x = HKNetWorkMessageBack.ReadShort();
        short monster_y = HKNetWorkMessageBack.ReadShort();

        int score = HKNetWorkMessageBack.ReadInt();       //当前积分
        int score_limit = HKNetWorkMessageBack.ReadInt(); //最大积分
        int win_count = HKNetWorkMessageBack.ReadInt();  //连胜数

        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().score = score;
        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().score_limit = score_limit;
        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().win_count = win_count;

        HKSpriteL monster = null;
        // Takes a snapshot of the manager's monsters and keeps the first one whose model id
        // matches; later matches are ignored.
        List<HKSpriteMonsterL> monsters = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().monsters.Values.ToList();
        foreach (HKSpriteMonsterL m in monsters)
        {
            if(m.Data.model_id == monster_model_id)
            {
                monster = m;
                break;
            }
        }

        // With no matching sprite, one is spawned at the cell converted by GetAStartVector and
        // killed at once, so brokenCore points at a dead core; if spawning returns null, null is
        // stored.
        if(monster == null)
        {
            var pos = CommonTools.GetAStartVector(monster_x, monster_y);
            monster = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMonsterEnterMap(monster_model_id, pos, Vector3.zero, -1, false);
            if (monster != null)
            {
                monster.Dead();
            }
        }

        HKSingletonMonoBehaviour<HKBattleOfAbyssDataManager>.GetInstance().brokenCore = monster;
        
        var window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKBattleOfAbyssResultWindow>(HKUIDefine.WindowType.BattleOfAbyssResultWindow, false);
        window.ShowUI((HKCustomDefine.深渊之战战斗结果)result);
        
    }
}
