/*
 * Fires a skill's bullets in two waves on successive attack key frames. The first key frame
 * schedules the first three entries of bulletAttackParams, the second schedules every remaining
 * entry, and later key frames fire nothing. SpellStart resets frameIndex to zero so each cast
 * starts again at the first wave. Each bullet is created after its own delayTime through vp_Timer,
 * which looks up the bullet data by id and hands the entry's parameters to the new bullet.
 */
using UnityEngine;

// 嗜魂突袭 1018
public class HKSpell_1018 : HKPlayerSpell
{
	/// <summary>
	/// Counts the key frames handled in the current cast; it picks which wave fires and whether a
	/// key-frame sound is still available.
	/// </summary>
	public int frameIndex;
    public System.Collections.Generic.List<AttackParamsBullet> bulletAttackParams = new System.Collections.Generic.List<AttackParamsBullet>();

	public HKSpell_1018(table_skill _data, HKSpriteL _owner, string scriptName) : base(_data, _owner, scriptName)
	{
	}

	public override void SpellStart()
	{
		base.SpellStart();
		frameIndex = 0;
	}
	public override void AttackKeyFrame()
	{
		// Sound plays only while the audio list has more entries than key frames already handled;
		// with two clips, the third key frame (frameIndex 2) is silent.
		if(null != LocalData && LocalData.spellKeyFrameAudioDataBases != null
			&& LocalData.spellKeyFrameAudioDataBases.Count > frameIndex)
		{
			//播放自定义关键帧声音
			ExecuteAudio(LocalData.spellKeyFrameAudioDataBases, Owner.gameObject);
		}

		if(frameIndex==0){
			for (int i = 0; i < 3; i++)
			{
				// Declared inside the loop, so each delayed delegate captures its own entry rather
				// than the last one.
				AttackParamsBullet tempBullet = bulletAttackParams[i];
				AutoFindTarget();
				vp_Timer.In(tempBullet.delayTime,delegate{
					int bulletId = tempBullet.bulletId;
					table_bullet bulletData = DataBaseManager<HKBulletDataManager,table_bullet>.GetInstance().GetBulletModelById(bulletId);
		            // A missing bullet record logs and drops only that bullet; the other scheduled
		            // bullets still fire.
		            if(bulletData == null)
		            {
		                HKDebug.Log("获取bullet Data 失败","g", "HKDEBUG");
		                return;
		            }
		            HKBulletL bulletL = HKSingletonMonoBehaviour<HKBulletFactory>.GetInstance().CreateBullet(bulletData,this,owner);
		            bulletL.Execute(tempBullet);
				});
			}
		}
		else if(frameIndex==1){
			for (int i = 3; i < bulletAttackParams.Count; i++)
			{
				AttackParamsBullet tempBullet = bulletAttackParams[i];
				AutoFindTarget();
				vp_Timer.In(tempBullet.delayTime,delegate{
					int bulletId = tempBullet.bulletId;
					table_bullet bulletData = DataBaseManager<HKBulletDataManager,table_bullet>.GetInstance().GetBulletModelById(bulletId);
		            if(bulletData == null)
		            {
		                HKDebug.Log("获取bullet Data 失败","g", "HKDEBUG");
		                return;
		            }
		            HKBulletL bulletL = HKSingletonMonoBehaviour<HKBulletFactory>.GetInstance().CreateBullet(bulletData,this,owner);
		            bulletL.Execute(tempBullet);
				});
			}
		}

		// Incremented after both the audio check and the wave choice, so the first key frame sees
		// 0 and the second sees 1.
		frameIndex++;
	}
}
