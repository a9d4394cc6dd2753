/*
 * HKBuffL is one buff applied to a sprite. Execute binds the owner and caster, plays birth-stage
 * effects and sounds, starts the clock from Time.time and shows the buff icon on the owner's UI.
 * The timing queries compare a caller-supplied time against startTime, liveTime and
 * lastUpdateTime, and BuffUpdate moves lastUpdateTime forward. Delete plays dead-stage effects and
 * sounds, then despawns the birth and duration objects kept in effectsGameobjects. Effect lists
 * are looked up by id and buff_level, audio lists by id alone.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using XLua;

[Hotfix]
public class HKBuffL
{
    /// <summary>
    /// This table row supplies the id, buff_level, continued_time, interval_time and time_type that
    /// every method here reads.
    /// </summary>
    public table_buff data;

    public HKSpriteL owner; //当前身上有该buff的HKSpriteL

    public HKSpriteL caster;//释放该buff的HKSpriteL

    /// <summary>
    /// Copied from data.continued_time in Execute; isArriveTime and getSurplusTime measure it from
    /// startTime.
    /// </summary>
    public float liveTime; //持续时间，单位为秒

    public float startTime; //开始时间

    /// <summary>
    /// Starts equal to startTime and is moved only by BuffUpdate, so isPastInterval measures the
    /// time since the last tick, or since the start before any tick.
    /// </summary>
    public float lastUpdateTime; // 上次更新的时间

    /// <summary>
    /// ForceStopBuff only raises this flag; it does not call Delete or despawn any effect.
    /// </summary>
    protected bool isForceStopBuff = false;

    public long dam = 0;

    /// <summary>
    /// Holds at most one object per stage, Birth from the birth pass and Duration only for
    /// time_type 3, so Delete can despawn them.
    /// </summary>
    public Dictionary<HKBuffDefine.HKBuffStage, GameObject> effectsGameobjects = new Dictionary<HKBuffDefine.HKBuffStage, GameObject>();

    public HKBuffL(table_buff _buffData)
    {
        data = _buffData;
    }

    #region action

    /// <summary>
    /// The base buff blocks no action; because the method is virtual, an override can return true
    /// for chosen actions.
    /// </summary>
    public virtual bool isDisableAction(HKSpriteDefine.HKDisableAction action)
    { return false; }
    #endregion

    #region motherod

    /// <summary>
    /// 执行
    /// </summary>
    public virtual void Execute(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        owner = _spriteL;
        caster = _caster;
        // Clearing before the birth pass lets the same instance run Execute again without Add
        // throwing on a leftover Birth or Duration key.
        effectsGameobjects.Clear();

        PlayBuffBirthInfo(_spriteL, _caster);

        // Both stamps take the same Time.time value, so the first interval and the lifetime count
        // from the same moment.
        lastUpdateTime = Time.time;
        startTime = lastUpdateTime;
        liveTime = data.continued_time;


        // The icon is skipped when the owner has no UI; the buff still runs.
        if (owner.ui != null)
        {
            owner.ui.ShowBuffImg(data);
        }

        // time_type 2 plays its birth and death effects without lasting.
        if (data.time_type == 2)
        {
            Delete(owner);
        }

        HKDebug.Log(owner.name + "添加了buff" + data.name_i18n);
    }

    /// <summary>
    /// 是否到达结束时间
    /// </summary>
    public bool isArriveTime(float now)
    {
        // Strict comparison: a buff is still alive at exactly liveTime.
        return (now - startTime) > liveTime;
    }

    /// <summary>
    /// 是否超过了间隔时间
    /// </summary>
    public bool isPastInterval(float now)
    {
        // Callers use this to decide when to tick; BuffUpdate resets the interval.
        return (now - lastUpdateTime) > data.interval_time;
    }

    /// <summary>
    /// 获取剩余时长
    /// </summary>
    public float getSurplusTime(float now)
    {
        // Never negative; for example, liveTime 10 and 12 seconds elapsed gives 0.
        if (isArriveTime(now))
        {
            return 0;
        }
        else
        {
            // For example, startTime 5, liveTime 10 and now 8 leave 10 - 3 = 7 seconds.
            return liveTime - (now - startTime);
        }
    }

    /// <summary>
    /// 更新
    /// </summary>
    /// <param name="now">当前游戏时间</param>
    public virtual void BuffUpdate(float now)
    {
        // The base tick only records now, so isPastInterval waits another interval_time from this
        // point.
        lastUpdateTime = now;
    }

    /// <summary>
    /// 删除
    /// </summary>
    public virtual void Delete(HKSpriteL _spriteL)
    {
        // Death effects play before the stored birth and duration effects are despawned.
        PlayBuffDeadInfo(_spriteL);

        // The key is missing when no birth effect was spawned, so TryGetValue avoids a lookup
        // exception.
        GameObject birthEff = null;
        if (effectsGameobjects.TryGetValue(HKBuffDefine.HKBuffStage.Birth, out birthEff))
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(birthEff);
        }

        // A Duration entry exists only for time_type 3 buffs that spawned at least one duration
        // effect.
        GameObject durationGameObj = null;
        if(effectsGameobjects.TryGetValue(HKBuffDefine.HKBuffStage.Duration, out durationGameObj))
        {
            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(durationGameObj);
        }
    }
    /// <summary>
    /// 强制中止buff，外面调用的接口
    /// </summary>
    public virtual void ForceStopBuff()
    {
        // Callers that watch isForceStopBuff decide when the buff actually ends.
        isForceStopBuff = true;
    }

    public virtual void PlayBuffBirthInfo(HKSpriteL _spriteL, HKSpriteL _caster)
    {
        #region effect
        // One lookup serves both the birth pass and the duration pass below; entries for other
        // stages are skipped by the buffStage checks.
        List<BuffEffectStage> buffBirthEffect = DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffLocalEffectDataById(data.id, data.buff_level);
        if (null != buffBirthEffect && buffBirthEffect.Count > 0)
        {
            foreach (var buffBirthEffectItem in buffBirthEffect)
            {
                if (null == buffBirthEffectItem) 
                {
                    continue;
                }

                if (buffBirthEffectItem.buffStage != HKBuffDefine.HKBuffStage.Birth)
                {
                    continue;
                }
                foreach (var effectItem in buffBirthEffectItem.effectList)
                {
                    if (null == effectItem)
                    {
                        continue;
                    }

                    // Each effect is run against the owner's game object; a null result is neither
                    // stored nor despawned.
                    GameObject obj = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectItem, _spriteL.gameObject);
                    if (null != obj)
                    {
                        // A buff keeps at most one birth effect object; any further one is
                        // despawned at once.
                        if (effectsGameobjects.ContainsKey(HKBuffDefine.HKBuffStage.Birth))
                        {
                            HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().SafeDespawnEffect(obj);
                        }
                        else
                        {
                            effectsGameobjects.Add(HKBuffDefine.HKBuffStage.Birth, obj);
                        }
                    }

                }
            }

        }
        #endregion

        #region audio
        // Sounds are chosen by buff id only, so every level of a buff shares the same birth
        // sounds.
        List<BuffAudioStage> buffBirthAudio = DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffLocalAudioDataById(data.id);
        if (null != buffBirthAudio && buffBirthAudio.Count > 0)
        {
            foreach (var buffBirthAudioItem in buffBirthAudio)
            {
                if (null == buffBirthAudioItem)
                    continue;

                if (buffBirthAudioItem.buffStage != HKBuffDefine.HKBuffStage.Birth)
                {
                    continue;
                }
                foreach (var audioItem in buffBirthAudioItem.buffSounds)
                {
                    // Each sound in a Birth-stage entry plays at its own configured volume.
                    HKAudio.Play(audioItem.name, audioItem.vol);
                }

            }

        }
        #endregion

        // This reuses the list fetched for the birth pass, so the duration effects come from the
        // same lookup.
        if (buffBirthEffect != null && buffBirthEffect.Count > 0)
        {
            // Only time_type 3 buffs spawn lasting duration effects; those keep a fixed world
            // rotation.
            if (data.time_type == 3)
            {
                foreach (var buffBirthEffectItem in buffBirthEffect)
                {
                    if (null == buffBirthEffectItem)
                    {
                        continue;
                    }

                    if (buffBirthEffectItem.buffStage != (HKBuffDefine.HKBuffStage.Duration))
                    {
                        continue;
                    }

                    foreach (var effectItem in buffBirthEffectItem.effectList)
                    {
                        if (effectItem == null)
                        {
                            continue;
                        }
                        GameObject effobj = HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectItem, _spriteL.gameObject);
                        if (effobj != null)
                        {
                            effobj.AddComponent<HKBuffSetWordPostion>();
                            // A second Duration effect would throw on Add.
                            effectsGameobjects.Add(HKBuffDefine.HKBuffStage.Duration, effobj);
                        }
                    }
                }
            }
        }

    }
    /// <summary>
    /// 处理死亡特效音效
    /// </summary>
    public virtual void PlayBuffDeadInfo(HKSpriteL _spriteL)
    {
        #region effect
        // The same list as the birth pass is filtered here for the Dead stage.
        List<BuffEffectStage> buffDeadEffect = DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffLocalEffectDataById(data.id, data.buff_level);
        if (null != buffDeadEffect && buffDeadEffect.Count > 0)
        {
            foreach (var buffDeadEffectItem in buffDeadEffect)
            {
                if (null == buffDeadEffectItem)
                {
                    continue;
                }

                if (buffDeadEffectItem.buffStage != HKBuffDefine.HKBuffStage.Dead)
                {
                    continue;
                }
                foreach (var effectItem in buffDeadEffectItem.effectList)
                {
                    if (null == effectItem)
                    {
                        continue;
                    }
                    // The returned object is discarded, so dead effects never enter
                    // effectsGameobjects and Delete does not despawn them.
                    HKSingletonMonoBehaviour<HKEffectManager>.GetInstance().HKExecuteEffect(effectItem, _spriteL.gameObject);
                }
            }

        }
        #endregion

        #region audio
        // Dead sounds are looked up by id alone, like the birth sounds.
        List<BuffAudioStage> buffDeadAudio = DataBaseManager<HKBuffDataManager, table_buff>.GetInstance().GetBuffLocalAudioDataById(data.id);
        if (null != buffDeadAudio && buffDeadAudio.Count > 0)
        {
            foreach (var buffDeadAudioItem in buffDeadAudio)
            {
                if (null == buffDeadAudioItem)
                    continue;

                if (buffDeadAudioItem.buffStage != HKBuffDefine.HKBuffStage.Dead)
                {
                    continue;
                }
                foreach (var audioItem in buffDeadAudioItem.buffSounds)
                {
                    HKAudio.Play(audioItem.name, audioItem.vol);
                }

            }

        }
        #endregion
    }
    #endregion
}
