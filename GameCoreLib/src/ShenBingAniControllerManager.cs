using UnityEngine;
using XLua;


[Hotfix]
[LuaCallCSharp]
/// <summary>
/// 神兵动画控制器
/// </summary>
public class ShenBingAniControllerManager : MonoBehaviour 
{
	private Animator _ani;
	private float _LongTime;

	// Use this for initialization
	void Start ()
    {		
		// The Animator is looked up once here. If none is found, Update never plays anything.
		_ani = this.gameObject.GetComponentInChildren<Animator> ();
		_LongTime = 0;
	}

	// Update is called once per frame
	void Update ()
    {
		if (_ani != null) 
		{
			_LongTime +=Time.deltaTime;
			// Replays "Show" about every 3 seconds. Resetting to 0 drops the time over 3.
			if (_LongTime >3.0f) 
			{
				PlayAni();
				_LongTime =0.0f;
			}	
		}
	}
	void PlayAni()
    {
		_ani.Play ("Show");
	}
}
