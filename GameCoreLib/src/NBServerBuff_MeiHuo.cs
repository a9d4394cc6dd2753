/// <summary>
/// Buff whose hold time comes from the first '#'-separated field of its parameters. Execute pauses
/// the animator and raises a flag; while the flag is set, isDisableAction blocks five action kinds.
/// A timer of that length then clears the flag and resumes animation. Delete sets animator speed
/// back to 1 whenever the buff is removed.
/// </summary>
public class NBServerBuff_MeiHuo : ServerBackBaseBuff
{
	float fixedBodyTime = 0.0f;    //定身时间
	bool isFixedBodyTIme = false;   //是否正在定身状态


   public NBServerBuff_MeiHuo(table_buff _buffData) : base(_buffData)
	{
		if (null != this.data)
		{
			string nParams = data.parmams;
			if (!string.IsNullOrEmpty(nParams))
			{
				string[] nParmarsArray = nParams.Split('#');
				if (nParmarsArray.Length >= 1)
				{
					// For example, "2.5#x" gives 2.5 seconds. An unparsable or missing field
					// leaves 0, so Execute skips the hold.
					float.TryParse(nParmarsArray[0], out fixedBodyTime);
				}
			}
			HKDebug.Log("    定身时间 = " + fixedBodyTime);
		}
	}


	public override bool isDisableAction(HKSpriteDefine.HKDisableAction action)
	{
		// Outside the hold every action is allowed, even while the buff is still attached.
		if (isFixedBodyTIme == true) //针对定身了的情况
		{
			switch (action)
			{
			case HKSpriteDefine.HKDisableAction.Run:
				return true;
			case HKSpriteDefine.HKDisableAction.MEDICINE:
				return true;
			case HKSpriteDefine.HKDisableAction.SPELL:
				return true;
			case HKSpriteDefine.HKDisableAction.ANIMATOR:
				return true;
			case HKSpriteDefine.HKDisableAction.ROTATE:
				return true;
			default:
				break;
			}
		}
		return false;  //解除禁用   
	}


	public override void Execute(HKSpriteL _spriteL)
	{
		base.Execute(_spriteL);
		if (fixedBodyTime > 0.0f) //拥有定身时间
		{
			isFixedBodyTIme = true;
			if (null != _spriteL.HKAnimator)
			{
				_spriteL.HKAnimator.speed = 0;  //暂停人物动画	
			}
			// The callback captures the sprite and checks its animator again, because the animator
			// may be gone when the time runs out.
			vp_Timer.In(fixedBodyTime, delegate ()
			{   //结束定身
				isFixedBodyTIme = false;
				if (null != _spriteL.HKAnimator)
				{
					_spriteL.HKAnimator.speed = 1;
				}
			});
		}
	}


	public override void Delete(HKSpriteL _spriteL)
	{
		base.Delete(_spriteL);
		if (null != _spriteL && null != _spriteL.HKAnimator)
		{
			_spriteL.HKAnimator.speed = 1;
		}
	}

}
