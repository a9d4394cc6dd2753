/*
 * Keeps the buffs the server reports on one sprite and answers queries over them. addBuff looks up
 * a table_buff row or takes one directly, first removes any held buff with the same id, then
 * builds the buff with HKBuffDataManager.CreateServerBackBuff, runs its Execute on the sprite and
 * appends it. removeBuff and ClearBuffAll call each buff's Delete before dropping it, so every
 * Execute is matched by a Delete. IsDisableAction blocks an action when any held buff disables it.
 */
using System.Collections.Generic;
using CatLib;
using ElnoDex;
using UnityEngine;

public class HKSpriteServerBackBuff
{
	/// <summary>
	/// addBuff replaces an entry with the same id rather than adding a second one, so entries keep
	/// the order in which they were added.
	/// </summary>
	public List<ServerBackBaseBuff> buffList = new List<ServerBackBaseBuff>();

	private HKSpriteL spriteL;

	/// <summary>
	/// Collects the matches in removeBuff so they are removed after the scan ends, because removing
	/// from buffList inside its own foreach would throw; it is cleared at the end of each call.
	/// </summary>
	private List<ServerBackBaseBuff> removeBuffs = new List<ServerBackBaseBuff>(2);

	public HKSpriteServerBackBuff(HKSpriteL _spriteL)
	{
		this.spriteL = _spriteL;
	}

	/// <summary>
	/// Returns true at the first buff that disables the action; with no buffs it returns false.
	/// </summary>
	public bool IsDisableAction(HKSpriteDefine.HKDisableAction action)
	{
		for (int i = 0; i < this.buffList.Count; i++)
		{
			ServerBackBaseBuff serverBackBaseBuff = this.buffList[i];
			if (serverBackBaseBuff.isDisableAction(action))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Compares the table's integer type field with the enum value cast to int.
	/// </summary>
	public bool IsHaveBuffByTypeId(HKBuffDefine.HKBuffType _buffType)
	{
		foreach (ServerBackBaseBuff serverBackBaseBuff in this.buffList)
		{
			if (serverBackBaseBuff.data.type == (int)_buffType)
			{
				return true;
			}
		}
		return false;
	}

	public void addBuff(int _buffId, int _buffLevel, long _cdTime)
	{
		// Looks up the row by both id and level; an unknown pair is only logged and nothing is
		// added.
		table_buff buffDataById = DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffDataById(_buffId, _buffLevel);
		if (buffDataById == null)
		{
			HKDebug.LogBlue("服务器返回的 id=" + _buffId + " level=" + _buffLevel + "不存在", "HKDEBUG");
			return;
		}
		// The match is by id alone, and removeBuff is given the held buff's own level so that it
		// matches. For example, holding id 5 at level 1 and adding id 5 at level 2 deletes the
		// level-1 buff first.
		for (int i = 0; i < this.buffList.Count; i++)
		{
			if (this.buffList[i].data.id == buffDataById.id)
			{
				this.removeBuff(this.buffList[i].data.id, this.buffList[i].data.buff_level);
				break;
			}
		}
		HKDebug.Log("增加!!!buff" + buffDataById.name_i18n, "g", "HKDEBUG");
		ServerBackBaseBuff serverBackBaseBuff = HKBuffDataManager.CreateServerBackBuff(buffDataById);
		serverBackBaseBuff.Execute(this.spriteL);
		this.buffList.Add(serverBackBaseBuff);
	}

	public void addBuff(table_buff buffData, long _cdTime)
	{
		if (buffData == null)
		{
			return;
		}
		for (int i = 0; i < this.buffList.Count; i++)
		{
			if (this.buffList[i].data.id == buffData.id)
			{
				this.removeBuff(this.buffList[i].data.id, this.buffList[i].data.buff_level);
				break;
			}
		}
		HKDebug.Log("增加!!!buff" + buffData.name_i18n, "g", "HKDEBUG");
		ServerBackBaseBuff serverBackBaseBuff = HKBuffDataManager.CreateServerBackBuff(buffData);
		// Unlike the id overload, this one records the lifetime: liveTime from the argument and
		// recordTime as the current Time.time.
		serverBackBaseBuff.liveTime = _cdTime;
		serverBackBaseBuff.recordTime = Time.time;
		// Execute runs before the buff joins the list.
		serverBackBaseBuff.Execute(this.spriteL);
		this.buffList.Add(serverBackBaseBuff);
	}

	public void removeBuff(int buffId, int buffLevel)
	{
		foreach (ServerBackBaseBuff serverBackBaseBuff in this.buffList)
		{
			if (serverBackBaseBuff.data.id == buffId && serverBackBaseBuff.data.buff_level == buffLevel)
			{
				this.removeBuffs.Add(serverBackBaseBuff);
			}
		}
		// Every collected match, including duplicates of the same id and level, gets Delete before
		// it is removed.
		foreach (ServerBackBaseBuff serverBackBaseBuff2 in this.removeBuffs)
		{
			HKDebug.Log("删除!!!buff" + serverBackBaseBuff2.data.name_i18n, "g", "HKDEBUG");
			serverBackBaseBuff2.Delete(this.spriteL);
			this.buffList.Remove(serverBackBaseBuff2);
		}
		this.removeBuffs.Clear();
	}

	public void ClearBuffAll()
	{
		foreach (ServerBackBaseBuff serverBackBaseBuff in this.buffList)
		{
			serverBackBaseBuff.Delete(this.spriteL);
		}
		this.buffList.Clear();
		// The change event, carrying the sprite id, is sent only when this sprite is the hero and
		// the MainHeroInfo window is open.
		if (this.spriteL.Data.id == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id && HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MainHeroInfo))
		{
			App.Make<IEventComponent>().SendGlobleEvent(HKDispatcherEventDefine.Hero_Server_Buff_Change_Event, this.spriteL.Data.id);
		}
	}
}
