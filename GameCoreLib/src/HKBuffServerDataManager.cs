/*
 * Applies server-sent buff additions and removals to sprites found by their local id, then
 * refreshes whatever shows those buffs. Each add or remove path looks the sprite up through
 * HKSpriteManager, changes its spriteServerBackBuff, and ends in ChangeHeroBuff. ChangeHeroBuff
 * sends a global event when the sprite is the local hero, or updates the boss name-and-HP window
 * when the sprite is the monster that window is bound to. When the hero's player state lies
 * between BestResurrection and PoisonResurrection inclusive, buffs go to its humanPlayerL instead
 * of the transformed sprite, and ClearHeroBuffServers empties both containers in that case.
 */
using UnityEngine;
using GameCoreLib;
using System.Collections.Generic;


/*---------buff服务器数据   注意    这里的Buff，以时间为流逝的依据，做的是益于队伍的buff，如雪地战场的 被冰霜杀手攻击后 属性降低的decreaseSpeed  这些buff--------------*/
public class HKBuffServerDataManager:HKSingletonMonoBehaviour<HKBuffServerDataManager>
{


    /// <summary>
    /// 按类型添加Buff列表 
    /// </summary>
    public void AddHeroBuffList(HKSpriteDefine.ServerSpriteType spriteType, int spriteId, List<table_buff> buffDataList, List<int> durationList)
    {
		// Sprites are looked up by the id turned into a string; an id with no sprite is ignored
		// silently, with no buff stored.
		HKSpriteL monsterSprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(spriteId+string.Empty);
		if(monsterSprite == null)
            return;
  
        // buffDataList and durationList are paired by index, so durationList must hold at least as
        // many entries as buffDataList; one refresh follows the whole batch instead of one per
        // buff.
        for (int i = 0, max = buffDataList.Count;i < max;i++)
        {

			monsterSprite.spriteServerBackBuff.addBuff(buffDataList[i],durationList[i]);	

        }
        ChangeHeroBuff(spriteType, monsterSprite, spriteId);

    }
        
    /// <summary>
    /// 添加buff
    /// </summary>
    public void AddHeroBuff(HKSpriteDefine.ServerSpriteType spriteType, int spriteId, table_buff buffData, long duration)
    {
		HKSpriteL monsterSprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(spriteId+string.Empty);
		if(monsterSprite == null)
            return;
		

		// A hero whose state falls in the resurrection range keeps its buffs on humanPlayerL, so
		// the buff is added there and the refresh goes through that sprite, returning before the
		// normal path.
		if (monsterSprite is HKHeroL)//主角
		{
		    var currHero = monsterSprite as HKPlayerL;
			if (currHero.playerState >= HKSpriteDefine.HKPlayerState.BestResurrection && currHero.playerState <= HKSpriteDefine.HKPlayerState.PoisonResurrection)
			{
				HKDebug.Log("主角在变身中，从本身身上移除BUff","g","HKDEBUG");
				currHero.humanPlayerL.spriteServerBackBuff.addBuff(buffData, duration);

				if (currHero.humanPlayerL != null)			
					ChangeHeroBuff(spriteType, currHero.humanPlayerL,spriteId);
				return;
			}
		}


        monsterSprite.spriteServerBackBuff.addBuff(buffData, duration);

        ChangeHeroBuff(spriteType, monsterSprite, spriteId);



    }

    /// <summary>
    /// 移除buff
    /// </summary>
    public void RemoveHeroBuff(HKSpriteDefine.ServerSpriteType spriteType, int spriteId, int buffId, int buffLevel)
    {


		var monsterSprite = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().FindSpriteByLocalId(spriteId+string.Empty);
		if(monsterSprite == null)
            return;


		if (monsterSprite is HKHeroL)
		{
		    var currHero = monsterSprite as HKPlayerL;
			// Same state range test as in AddHeroBuff, so a removal reaches the same container the
			// addition used.
			if (currHero.playerState >= HKSpriteDefine.HKPlayerState.BestResurrection && currHero.playerState <= HKSpriteDefine.HKPlayerState.PoisonResurrection)
			{
				HKDebug.Log("主角在变身中，从本身身上移除BUff","g","HKDEBUG");   
				currHero.humanPlayerL.spriteServerBackBuff.removeBuff(buffId, buffLevel);

				if (currHero.humanPlayerL != null)
					ChangeHeroBuff(spriteType, currHero.humanPlayerL, spriteId);

				return;
			}
		}

		
        // Removal is keyed by both buffId and buffLevel, so the same id at another level is
        // matched separately.
        monsterSprite.spriteServerBackBuff.removeBuff(buffId, buffLevel);
		if(monsterSprite == null)
			return;
        ChangeHeroBuff(spriteType, monsterSprite, spriteId);

    }


    /// <summary>
    /// 刷新buff效果、表现
    /// </summary>
    public void ChangeHeroBuff(HKSpriteDefine.ServerSpriteType spriteType, HKSpriteL spritel, int spriteId)
    {

        // For a role the only refresh is a global event carrying the id, and it is sent only when
        // the id matches the local hero; other players' buff changes trigger nothing here.
        if (spriteType == HKSpriteDefine.ServerSpriteType.role)//玩家
        {
            if (spriteId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
            {
                CatLib.App.Make<ElnoDex.IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Hero_Server_Buff_Change_Event, spriteId);
            }


        }
        else if (spriteType == HKSpriteDefine.ServerSpriteType.monster)//怪物
        {


			// The monster refresh needs the boss window to exist, be active in the hierarchy and
			// be bound to a monster; otherwise it returns without doing anything.
			GameObject bossNameWindow = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.BossNameHPWinow, false);
			if (null == bossNameWindow || false == bossNameWindow.activeInHierarchy)
            {
                return;
            }
            var bossNameHpWindow = bossNameWindow.GetComponent<HKBossNameHpWindow>();
            if (null == bossNameHpWindow || null == bossNameHpWindow.monsterl)//判断bosshp窗口是否开启并且绑定了同一个Boss ， 刷新下buff 
            {
                return;
            }
            // Data ids are compared so that only the boss shown in the window has its buff row
            // updated.
            if (bossNameHpWindow.monsterl.Data.id == spritel.Data.id)//Boss
            {
                bossNameHpWindow.UpdateBossBuff();
            }

        }
    }




    /// <summary>
    /// 清除主角身上的所有buff
    /// </summary>
    public void ClearHeroBuffServers()
    {
        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (null == hero)
        {
            return;
        }


        // In the transformed state both humanPlayerL and the hero itself are cleared; otherwise
        // only the hero is.
        if (hero.playerState >= HKSpriteDefine.HKPlayerState.BestResurrection && hero.playerState <= HKSpriteDefine.HKPlayerState.PoisonResurrection)
        {
            HKDebug.Log("主角在变身中，从本身身上移除BUff", "g", "HKDEBUG");
            hero.humanPlayerL.spriteServerBackBuff.ClearBuffAll();
        }
         hero.spriteServerBackBuff.ClearBuffAll();
    }
	
	
}
