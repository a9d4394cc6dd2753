/*
 * Base class for buffs reported by the server. Execute binds the owner, plays the Birth effects
 * and sounds and shows the buff icon. Delete plays the Dead effects and sounds and destroys the
 * stored Birth and Duration objects. Each time, the effect definitions are fetched from
 * HKBuffDataManager by id and level, and the audio by id alone. Subclasses override
 * isDisableAction and extend Execute and Delete.
 */
using System;
using System.Collections.Generic;
using ElnoDex;
using UnityEngine;

public class ServerBackBaseBuff
{
	/// <summary>
	/// Holds one effect object per stage. Dictionary.Add throws on a key that is already present,
	/// and only the Birth branch checks for one first.
	/// </summary>
	public Dictionary<HKBuffDefine.HKBuffStage, GameObject> effectsGameobjects = new Dictionary<HKBuffDefine.HKBuffStage, GameObject>();

	public table_buff data;

	public HKSpriteL owner;

	/// <summary>
	/// liveTime and recordTime are set only by addBuff(table_buff, long); the id overload leaves
	/// them at zero.
	/// </summary>
	public long liveTime;

	public float recordTime;

	public ServerBackBaseBuff(table_buff _buffData)
	{
		this.data = _buffData;
	}

	public virtual bool isDisableAction(HKSpriteDefine.HKDisableAction action)
	{
		return false;
	}

	public virtual void Execute(HKSpriteL _spriteL)
	{
		this.owner = _spriteL;
		// Clearing drops references from an earlier run without destroying those objects.
		this.effectsGameobjects.Clear();
		this.PlayBuffBirthInfo(_spriteL);
		// The icon is shown only when the owner has a UI.
		if (this.owner.ui != null)
		{
			this.owner.ui.ShowBuffImg(this.data);
		}
		HKDebug.Log("服务器" + this.owner.name + "添加了buff" + this.data.name_i18n, "g", "HKDEBUG");
	}

	public virtual void Delete(HKSpriteL _spriteL)
	{
		// Dead effects are fired and not stored, so they are not destroyed here.
		this.PlayBuffDeadInfo(_spriteL);
		GameObject obj = null;
		if (this.effectsGameobjects.TryGetValue(HKBuffDefine.HKBuffStage.Birth, out obj))
		{
			UnityEngine.Object.Destroy(obj);
		}
		GameObject obj2 = null;
		if (this.effectsGameobjects.TryGetValue(HKBuffDefine.HKBuffStage.Duration, out obj2))
		{
			UnityEngine.Object.Destroy(obj2);
		}
	}

	public virtual void PlayBuffBirthInfo(HKSpriteL _spriteL)
	{
		List<BuffEffectStage> buffLocalEffectDataById = DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffLocalEffectDataById(this.data.id, this.data.buff_level);
		if (buffLocalEffectDataById != null && buffLocalEffectDataById.Count > 0)
		{
			foreach (BuffEffectStage buffEffectStage in buffLocalEffectDataById)
			{
				if (buffEffectStage != null)
				{
					if (buffEffectStage.buffStage == HKBuffDefine.HKBuffStage.Birth)
					{
						foreach (HKEffectDataBase hkeffectDataBase in buffEffectStage.effectList)
						{
							if (hkeffectDataBase != null)
							{
								GameObject gameObject = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(hkeffectDataBase, _spriteL.gameObject);
								if (null != gameObject)
								{
									// A buff keeps at most one Birth effect object; any further
									// one is destroyed at once.
									if (this.effectsGameobjects.ContainsKey(HKBuffDefine.HKBuffStage.Birth))
									{
										UnityEngine.Object.Destroy(gameObject);
									}
									else
									{
										this.effectsGameobjects.Add(HKBuffDefine.HKBuffStage.Birth, gameObject);
									}
								}
							}
						}
					}
				}
			}
		}
		// Audio is looked up by id only, so every level of a buff plays the same sounds.
		List<BuffAudioStage> buffLocalAudioDataById = DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffLocalAudioDataById(this.data.id);
		if (buffLocalAudioDataById != null && buffLocalAudioDataById.Count > 0)
		{
			foreach (BuffAudioStage buffAudioStage in buffLocalAudioDataById)
			{
				if (buffAudioStage != null)
				{
					if (buffAudioStage.buffStage == HKBuffDefine.HKBuffStage.Birth)
					{
						foreach (HKAudioDataBase hkaudioDataBase in buffAudioStage.buffSounds)
						{
							HKAudio.Play(hkaudioDataBase.name, hkaudioDataBase.vol);
						}
					}
				}
			}
		}
		// Duration effects are started only when time_type is 3; other types get only Birth and
		// Dead effects.
		if (buffLocalEffectDataById != null && buffLocalEffectDataById.Count > 0 && this.data.time_type == 3)
		{
			foreach (BuffEffectStage buffEffectStage2 in buffLocalEffectDataById)
			{
				if (buffEffectStage2 != null)
				{
					if (buffEffectStage2.buffStage == HKBuffDefine.HKBuffStage.Duration)
					{
						foreach (HKEffectDataBase hkeffectDataBase2 in buffEffectStage2.effectList)
						{
							if (hkeffectDataBase2 != null)
							{
								GameObject gameObject2 = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(hkeffectDataBase2, _spriteL.gameObject);
								if (null != gameObject2)
								{
									gameObject2.AddComponent<HKBuffSetWordPostion>();
									// Add throws if a Duration entry already exists, for example
									// when two Duration effects are defined.
									this.effectsGameobjects.Add(HKBuffDefine.HKBuffStage.Duration, gameObject2);
								}
							}
						}
					}
				}
			}
		}
	}

	public virtual void PlayBuffDeadInfo(HKSpriteL _spriteL)
	{
		// Follows the same lookup as PlayBuffBirthInfo but plays the Dead stage.
		List<BuffEffectStage> buffLocalEffectDataById = DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffLocalEffectDataById(this.data.id, this.data.buff_level);
		if (buffLocalEffectDataById != null && buffLocalEffectDataById.Count > 0)
		{
			foreach (BuffEffectStage buffEffectStage in buffLocalEffectDataById)
			{
				if (buffEffectStage != null)
				{
					if (buffEffectStage.buffStage == HKBuffDefine.HKBuffStage.Dead)
					{
						foreach (HKEffectDataBase hkeffectDataBase in buffEffectStage.effectList)
						{
							if (hkeffectDataBase != null)
							{
								HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(hkeffectDataBase, _spriteL.gameObject);
							}
						}
					}
				}
			}
		}
		List<BuffAudioStage> buffLocalAudioDataById = DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffLocalAudioDataById(this.data.id);
		if (buffLocalAudioDataById != null && buffLocalAudioDataById.Count > 0)
		{
			foreach (BuffAudioStage buffAudioStage in buffLocalAudioDataById)
			{
				if (buffAudioStage != null)
				{
					if (buffAudioStage.buffStage == HKBuffDefine.HKBuffStage.Dead)
					{
						foreach (HKAudioDataBase hkaudioDataBase in buffAudioStage.buffSounds)
						{
							HKAudio.Play(hkaudioDataBase.name, hkaudioDataBase.vol);
						}
					}
				}
			}
		}
	}
}
