/*
 * Runs a monster's configured triggers on a throttle. Update returns early until TimeSpan seconds
 * have passed since LastTime, then refreshes hasEvent from TriggerManage and executes the trigger
 * when one is pending. SkillCheck and MoveToHero hold spell-queue and chase-the-hero steps that
 * work on the same monster and hero references.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using UnityEngine.SceneManagement;

/// <summary>
/// 系统触发器
/// </summary>
public class HKMonsterTrigger
{
    public float TimeSpan = 0.2f;
    public DateTime LastTime;
    public HKHeroL Hero;
    public HKMonsterQunPlay Qun;
    public HKSpriteMonsterL MonsterL;
    private Vector3 toPos;
    public NewTriggerManage TriggerManage;
    

    public int WaittingNextSpell = -1;

    public bool isWaring = false;
    public bool inAttackRange = false;
    public bool hasEvent = false;
    public bool canAttack = false;

    /// <summary>
    /// TriggerManage stays null when the monster, its GameObject or the trigger list is null, and
    /// Update then finds no event in StateUpdate.
    /// </summary>
    public HKMonsterTrigger(HKMonsterQunPlay _qun,HKSpriteMonsterL _monsterL, List<TriggerConfigBase> _Triggers)
    {
        Qun = _qun;
        MonsterL = _monsterL;
        LastTime = DateTime.Now;
        Hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (MonsterL != null && MonsterL.gameObject != null && _Triggers != null)
        {
            TriggerManage = new NewTriggerManage(MonsterL.gameObject, _Triggers);
        }
    }
	/// <summary>
	/// LastTime is reset only after the interval passes, so with the default 0.2 the body runs at
	/// most about five times a second, however often Update is called.
	/// </summary>
	public void Update()
    {
        TimeSpan _timeSpan = DateTime.Now - LastTime;
        if (_timeSpan.TotalSeconds < TimeSpan)
        {
            return;
        }
        LastTime = DateTime.Now;

        StateUpdate();

        ExcuteFunction();

        Speak();
    }

    /// <summary>
    /// 技能检测
    /// </summary>
    void SkillCheck()
    {
        //如果有等待中的下下个技能
        if (WaittingNextSpell != -1)
        {
            //判断列表里有无等待中的下下个技能
            if (MonsterL.freeSpells.Contains(WaittingNextSpell))
            {
                //移除该等待释放技能
                MonsterL.freeSpells.Remove(WaittingNextSpell);
                //标记下下个技能为无等待中技能
                WaittingNextSpell = -1;
            }
        }
        //如果有可释放技能
        else if (MonsterL.freeSpells.Count > 0)
        {
            //取出列表中第一个可用技能
            int nSpell = MonsterL.freeSpells[0];
            MonsterL.freeSpells.RemoveAt(0);
        }
    }
    
    /// <summary>
    /// 怪物说话
    /// </summary>
    void Speak()
    {
    }
    
    /// <summary>
    /// 执行触发器
    /// </summary>
    void ExcuteFunction()
    {
        // hasEvent was just set by StateUpdate, which sets it only when TriggerManage is non-null,
        // so this call never reaches a null manager.
        if(hasEvent)
        {
            TriggerManage.ExecuteTrigger();
        }
    }

    void  MoveToHero()
    {
        float dis = Vector3.Distance(Hero.HKTransform.position, toPos);
        // A destination already 2 to 3 units from the hero is kept, which avoids re-pathing every
        // call while the hero stands still.
        if (dis < 3 && dis > 2)
        {
            return;
        }

        toPos = Hero.HKTransform.position;
        // The int overload of Random.Range excludes its upper bound and the casts truncate, so a
        // hero x of 10.7 gives a whole-number x from 8 to 11.
        toPos.x = UnityEngine.Random.Range((int)(toPos.x - 2), (int)(toPos.x + 2));
        toPos.z = UnityEngine.Random.Range((int)(toPos.z - 2), (int)(toPos.z + 2));

        MonsterL.GetComponent<NavMeshAgent>().SetDestination(toPos);

        MonsterL.transform.LookAt(MonsterL.GetComponent<NavMeshAgent>().nextPosition);
        MonsterL.Run();
    }

    private void StateUpdate()
    {
        // hasEvent is cleared every tick, so a trigger runs only in ticks where TriggerManage
        // reports an event.
        hasEvent = false;

        if(TriggerManage != null && TriggerManage.hasEvent())
        {
            hasEvent = true;
        }
    }
}
