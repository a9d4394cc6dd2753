/*
 * Drives a town NPC's reaction to the hero. A child trigger calls TriggerEnter and TriggerExit,
 * which broadcast enter and exit events through HKEventSystem, play a throttled random voice line
 * with a speak animation, and turn the NPC back to the facing captured in Awake. At one guide
 * step, this NPC opens its dialogue window on its own instead.
 */
using UnityEngine;
using System;

public class HKNpcL : HKSpriteL
{
	public static int SmoothFollow_Height;

	public static int MainCameraFieldOfView = 30;

	public static float minIntervalTime = 5.0f;

	public string dialog_TalkMsg;

	/// <summary>
	/// Time.time of the last voice that actually played; 0 means none yet, which the cooldown check
	/// lets through.
	/// </summary>
	private float lastSpeakTime = 0;

	private bool isEnter;

	//初始旋转度
	private Vector3 angle;

	void Awake()
	{
		// Captured before any rotation so TriggerExit can tween the NPC back to this facing over 1
		// second.
		angle = this.gameObject.transform.localEulerAngles;
	}


    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);

        
        this.ui.HubIcon.Init(this);
        
    }

	/// <summary>
	/// 进入NPC碰撞体
	/// </summary>
	public void TriggerEnter()
	{
		HKDebug.Log("已经进入碰撞，返回");
		
		
		// Only for this NPC id during guide step 46, sub-step 3: the dialogue opens on its own,
		// and the enter event and voice are skipped.
		if(data != null && data.id == HKNpcDataManager.JunXuShang)
		{
			if(HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().m_currentSeq == 46 && HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().m_currentSubSeq == 3)
			{
				//自动弹出半人马之王的对话
				ShowDialogWindow_Guide();
				return;
			}
		}

		//首先进入Npc碰撞体就把npc赋值给英雄	
		EnterNpc();

		this.isEnter = true;

		//判断说话间隔时间，规定时间内则不再说话
		if (this.lastSpeakTime != 0 && Time.time - this.lastSpeakTime < minIntervalTime)
		{
			return;
		}

		table_npc tn = this.data as table_npc;
		
		if(null == tn)
		{
			return;
		}

		HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.2f, delegate()
		{
			// Runs 0.2 s later; a clip starts only if none of this NPC's clips is still playing,
			// and only then is the cooldown restarted.
			if (tn.local_npc_voices != null && tn.local_npc_voices.Length > 0)
			{
				bool speaking = false;
				for (int i = 0; i < tn.local_npc_voices.Length; i++)
				{
					if (HKAudio.IsPlaying(tn.local_npc_voices[i]))
					{
						speaking = true;
					}
				}

				if (!speaking)
				{
					int _voiceIndex = UnityEngine.Random.Range(0, tn.local_npc_voices.Length);
					HKAudio.Play(tn.local_npc_voices[_voiceIndex],1);
					this.lastSpeakTime = Time.time;
				}
			}
            // The speak animation plays even when no voice was started.
            ActionPlayAction.PlayActionByName("STATE_IDLE.speak");
		});
	}

	/// <summary>
	/// 自动引导说话
	/// </summary>
	public void ShowDialogWindow_Guide()
	{
		GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.NpcDialogueWindow);
		// Opens only when the window exists and is hidden, so a dialogue already on screen is not
		// reopened; hero navigation stops first.
		if (obj != null && obj.activeSelf == false)
		{
			HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.StopNavTarget();

			GameObject gameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.NpcDialogueWindow);
			HKNpcDialogueWindow npcDialogueWindow = gameObject.GetComponent<HKNpcDialogueWindow>();
			npcDialogueWindow.setNpcData(this);
			HKAudioCommon.playSelected();	//打开窗口的音效


			npcDialogueWindow.showDialogue();

		}
	}


	/// <summary>
	/// 进入Npc碰撞体 发送广播
	/// </summary>
	public void EnterNpc()
	{
        HKEventSystem.getInstance().broadcastEvent(1016, this);
	}

	/// <summary>
	/// 退出NPC碰撞体
	/// </summary>
	public void TriggerExit()
	{
		HKDebug.Log("退出碰撞，返回");
		iTween.RotateTo(this.gameObject, this.angle, 1);
		isEnter = false;


		HKEventSystem.getInstance().broadcastEvent(1017, this);

		//如果没在寻路，就停止移动
		if (!HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.m_navToTarget)
		{
			HKEventSystem.getInstance().broadcastEvent(1086, null);
		}
		else
		{
			//如果正在寻路，把英雄身上focusNpc制空
			HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().npcL = null;
		}
	}

	//重置进入状态，npc下嗯啊点击hub图标，导致触发器状态没有重置为false，再次进入hub图标，就不能执行进入npc碰撞体逻辑
	public void ResetEnterState()
	{
		isEnter = false;
	}

	public void RemoveBoxCollider()
	{
		table_npc t = data as table_npc;

		SphereCollider b = this.gameObject.GetComponentInChildren<SphereCollider>();
		// Destroys the first sphere collider on this object or its children when the row's
		// add_collider is 0.
		if (null != b && t.add_collider == 0)
		{
			UnityEngine.Object.Destroy(b);
		}
	}

}
