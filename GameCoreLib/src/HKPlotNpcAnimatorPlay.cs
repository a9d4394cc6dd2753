using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 剧情播放用的，自动循环播放混合的动作，控制脚本要挂在一个和Animator平级的空物体上
/// </summary>
public class HKPlotNpcAnimatorPlay : MonoBehaviour
{
	private Animator animator;
	private Dictionary<string, float> clipsDic;
	private string BaseLayerStr = "STATE_PLOT.";
    /// <summary>
    /// Built lazily on first use from the controller's clips, keyed by clip name with length in
    /// seconds. Two clips sharing a name would make Add throw.
    /// </summary>
    public Dictionary<string, float> ClipsDic
    {
        get
        {
            if (this.clipsDic == null)
            {
                this.clipsDic = new Dictionary<string, float>();
                AnimationClip[] clips = animator.runtimeAnimatorController.animationClips;
                for (int i = 0; i < clips.Length; i++)
                {
                    clipsDic.Add(clips[i].name, clips[i].length);
                }
            }
            return clipsDic;
        }
    }

    public void Awake()
	{
		animator = GetComponent<Animator>();
	}

    /// <summary>
    /// 随机循环播放喂：电子竞技用
    /// </summary>
	public void PlayRandom(bool _first = true,string _lastName = "")
	{
        // Excludes the clip just played so the same one never repeats twice in a row; with only
        // one clip the list is empty, so it falls back to all clips and that clip repeats.
        List<string> names = ClipsDic.Keys.Where(l => l != _lastName).ToList();
        if (names.Count == 0)
        {
            names = ClipsDic.Keys.ToList();
        }
		System.Random rng = new System.Random();
		int index = rng.Next(names.Count);
		string playName = names[index];
		// State names are looked up under the STATE_PLOT. prefix, so controller states must match
		// clip names.
		animator.CrossFade(BaseLayerStr + playName, 0.05f);
        float p = ClipsDic[playName];
		// Any pending timer is cancelled first so only one chain of random plays runs at a time.
		CloseTimer();
		this.vpTimer = new vp_Timer.Handle();
		// Reschedules after the full clip length, e.g. a 2.5 s clip queues the next pick 2.5 s
		// later, until OnDestroy cancels it.
		vp_Timer.In(p, delegate()
		{
			PlayRandom(false,playName);
		}, this.vpTimer);
	}

	private vp_Timer.Handle vpTimer;

	private void CloseTimer()
	{
		if (vpTimer != null)
		{
			this.vpTimer.Cancel();
			this.vpTimer = null;
		}
	}

	public void OnDestroy()
	{
		CloseTimer();
	}
    

}
