/*
 * Sets up and ends a ladder fight between the player's hero and a robot rival. InitScene places
 * both fighters at two fixed spawn points, which face each other, and gives each its PVP AI. It
 * can also add a timed transformation and a mercenary for either side, then opens the scene window
 * and starts the countdown. When a fighter dies, the death hooks call BattleEnd. BattleEnd runs
 * once per fight, guarded by the static isStart flag: it reverts any transformed forms and freezes
 * both heroes. After a delay it sends the result request. The turned-form fields are shared
 * between the timer callbacks and BattleEnd.
 */
using UnityEngine;

public class HKLadderManager : HKSingletonMonoBehaviour<HKLadderManager>
{
	public static Vector3 oneDoorBronPoint = new Vector3(54.4f, 0f, 64.4f);

	public static Vector3 twoDoorBronPoint = new Vector3(82.82f, 0f, 66.07f);

	public HKHeroL myHero;

	public HKPlayerL myHeroTurned;

	public HKPlayerL rivalHero;

	public HKPlayerL rivaHeroTurned;

	public static bool isStart;

	public void InitScene()
	{
		// Clears the shared static MonsterAi flag; BattleEnd and ResumeHumanComplete also clear
		// it.
		HKAi_Behavior.MonsterAi = false;
		HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.transform.position = oneDoorBronPoint;
		myHero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
		myHero.transform.LookAt(twoDoorBronPoint);
		myHero.power = HKSpriteDefine.HKSpritePower.Friendly;
		// BindHumanAI leaves the behavior with Enable = false, so the hero does not act yet.
		BindHumanAI(myHero);
		myHero.ui.HideXueTiao();
		// With a transformation chosen, a timer event fires after turned_cool_time and transforms
		// the hero through the control window's button. If that window is not open, the event
		// returns and no transformation happens.
		if (TurnedStaticData.CurTurnedId > 0)
		{
			myHero.Behavior.GetPerceptionNode(HKAiPerceptionNode.PerceptionType.定时器).AddEvent(HKGameParam.turned_cool_time, delegate
			{
				HKUIBianShenControlWindow bianShenWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIBianShenControlWindow>(HKUIDefine.WindowType.BianShenControlWindow);
				if (null == bianShenWindow)
				{
					return;
				}
				myHeroTurned = bianShenWindow.SelectWindowButton();
				myHeroTurned.ui.HideXueTiao();
				var spellListByOcc = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellListByOcc(myHeroTurned.currentPlayerState);
				foreach (var num in spellListByOcc)
				{
					// Copies the transformed occupation's spells into robotAllSpllsIds so the
					// turned AI has them to cast.
					myHeroTurned.robotAllSpllsIds.Add(num.Key, num.Value);
				}
				BindTurnedAI(myHeroTurned);
			});
		}
		// The player's mercenary joins only when mercenFightId is above 0. It spawns one unit to
		// the hero's left, and its behavior is entered after a 1-second delay.
		HKMercenBaseData mercenBaseData = null;
		if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenFightId > 0)
		{
			mercenBaseData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().mercenFightId);
			HKMercenL mercenL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().
				AddMercenEnterMap(myHero, mercenBaseData, myHero.HKTransform.position + Vector3.left, Vector3.zero, mercenBaseData);
			if (mercenL == null)
			{
				HKDebug.Error(" 佣兵添加错误");
				// Returning here stops InitScene entirely: the rival is never created and the
				// scene window never opens.
				return;
			}
			mercenL.MoveEffect();
			mercenL.power = HKSpriteDefine.HKSpritePower.Friendly;
			mercenL.Behavior = new HKAi_Behavior(mercenL);
			HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1f, delegate
			{
				mercenL.Behavior.Enter();
			});
		}
		else
		{
			HKDebug.Log("角色没有佣兵出战");
		}
		// Expects HKLadderDataManager.rivalData to be filled in beforehand; its avatarid and skill
		// shape the robot.
		HKSpriteData rivalData = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().rivalData;
		rivalHero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance()
			.AddLadderRobot(rivalData, twoDoorBronPoint, rivalData.avatarid, rivalData.skill);
		Object actOrMainCityControllerByOcc =
			HKSingletonMonoBehaviour<HKAniControllerManager>.GetInstance().GetActOrMainCityControllerByOcc(false, rivalHero.Data.occupation);
		rivalHero.GetComponent<Animator>().runtimeAnimatorController = actOrMainCityControllerByOcc as RuntimeAnimatorController;
		rivalHero.power = HKSpriteDefine.HKSpritePower.Enemy;
		rivalHero.ui.HideXueTiao();
		// Puts the rival on the "HKPlayerLayer" layer, which the player's hero uses too.
		rivalHero.gameObject.layer = LayerMask.NameToLayer("HKPlayerLayer");
		BindHumanAI(rivalHero);
		// turned_type is cast to a player state and used with turned_level. The rival reverts to
		// human after turned_lv1_time.
		table_turned_level turned_mode = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().turned_mode;
		if (turned_mode != null)
		{
			rivalHero.Behavior.GetPerceptionNode(HKAiPerceptionNode.PerceptionType.定时器).AddEvent(HKGameParam.turned_cool_time, delegate
			{
				rivaHeroTurned =
					rivalHero.TurnPlayerState((HKSpriteDefine.HKPlayerState)turned_mode.turned_type, turned_mode.turned_level);
				rivaHeroTurned.Data.avatarid = rivalHero.Data.avatarid;
				rivaHeroTurned.ui.HideXueTiao();
				var spellListByOcc = DataBaseManager<HKSpellDataManager, table_skill>.GetInstance().GetSpellListByOcc(rivaHeroTurned.currentPlayerState);
				foreach (var num in spellListByOcc)
				{
					rivaHeroTurned.robotAllSpllsIds.Add(num.Key, num.Value);
				}
				BindTurnedAI(rivaHeroTurned);
				HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(HKGameParam.turned_lv1_time,
					delegate
					{
						// BattleEnd sets rivaHeroTurned to null, so this guard skips the revert
						// when the fight ended before the delay ran out.
						if (null != rivaHeroTurned && null != rivaHeroTurned.HKTransform)
						{
							rivaHeroTurned.ResumeHuman();
						}
					});
			});
		}
		// Mirrors the player's mercenary setup, except the mercenary comes from mercenData and
		// gets Enemy power.
		HKMercenBaseData mercenData = HKSingletonMonoBehaviour<HKLadderDataManager>.GetInstance().mercenData;
		if (mercenData != null)
		{
			HKMercenL mercenL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance()
				.AddMercenEnterMap(rivalHero, mercenData, rivalHero.HKTransform.position + Vector3.left, Vector3.zero, mercenData);
			if (mercenL == null)
			{
				HKDebug.Error(" 佣兵添加错误");
				return;
			}
			mercenL.power = HKSpriteDefine.HKSpritePower.Enemy;
			mercenL.MoveEffect();
			mercenL.Behavior = new HKAi_Behavior(mercenL);
			HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1f, delegate
			{
				mercenL.Behavior.Enter();
			});
		}
		else
		{
			HKDebug.Log("角色没有佣兵出战");
		}
		// The 1.5-second delay starts the window countdown and the camera move together.
		HKLadderSceneUIWindow pvpWin =
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKLadderSceneUIWindow>(HKUIDefine.WindowType.LadderSceneUIWindow);
		pvpWin.setPlayerData(myHero, rivalHero);
		HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(1.5f, delegate
		{
			pvpWin.countDownFightStart();
			FocusRival();
		});
	}

	/// <summary>
	/// Replaces any old behavior with a fresh one that has one HeroPVP node, attack_radius 200 on
	/// the data and attack_radios 80 on the behavior. The behavior is left disabled. The death hook
	/// passes win = true when the dying sprite is not the player's hero: if the rival dies,
	/// BattleEnd(true) later sends result 1.
	/// </summary>
	public void BindHumanAI(HKPlayerL humman)
	{
		if (humman.Behavior != null)
		{
			humman.Behavior.RemoveAllSubNodes();
		}
		humman.Behavior = new HKAi_Behavior(humman);
		humman.Data.attack_radius = 200;
		humman.Behavior.Enter();
		humman.Behavior.attack_radios = 80f;
		humman.Behavior.AddSubNode(new HKAi_HeroPVP(humman));
		humman.Behavior.Enable = false;
		humman.Behavior.DeadActions.Clear();
		humman.Behavior.DeadActions.Add(delegate
		{
			BattleEnd(humman.Data.id != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id);
			rivalHero.ui.HideXueTiao();
		});
	}

	/// <summary>
	/// When the turned form reverts and both heroes still have HP, the human gets its PVP AI back
	/// and is enabled at once, unlike the disabled first binding. If either hero is at 0 HP,
	/// MonsterAi is cleared instead. A turned form's death ends the fight by the same id test as
	/// BindHumanAI.
	/// </summary>
	public void BindTurnedAI(HKPlayerL turned)
	{
		if (turned.Behavior != null)
		{
			turned.Behavior.RemoveAllSubNodes();
		}
		turned.Behavior = new HKAi_Behavior(turned);
		turned.Behavior.Enter();
		turned.Behavior.RemoveAllSubNodes();
		turned.Behavior.AddSubNode(new HKAi_TurnedPVP(turned));
		turned.PVPRobot = true;
		turned.ResumeHumanComplete = delegate(HKPlayerL p)
		{
			myHero.ui.HideXueTiao();
			rivalHero.ui.HideXueTiao();
			if (myHero.Data.HP > 0L && rivalHero.Data.HP > 0L)
			{
				BindHumanAI(p);
				p.Behavior.Enable = true;
			}
			if (myHero.Data.HP == 0L)
			{
				HKAi_Behavior.MonsterAi = false;
			}
			if (rivalHero.Data.HP == 0L)
			{
				HKAi_Behavior.MonsterAi = false;
			}
		};
		turned.Behavior.DeadActions.Clear();
		turned.Behavior.DeadActions.Add(delegate
		{
			BattleEnd(turned.Data.id != HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id);
		});
	}

	/// <summary>
	/// Builds a behavior holding only an HKAi_TurnedPVP node for the given mercenary.
	/// </summary>
	public void BindMercenAI(HKMercenL mercen)
	{
		mercen.Behavior = new HKAi_Behavior(mercen);
		mercen.Behavior.Enter();
		mercen.Behavior.RemoveAllSubNodes();
		mercen.Behavior.AddSubNode(new HKAi_TurnedPVP(mercen));
	}

	/// <summary>
	/// Maps true to 1 and false to 0, with a fixed 3-second delay before the result is sent.
	/// </summary>
	public void BattleEnd(bool _win)
	{
		BattleEnd(!_win ? 0 : 1, 3f);
	}

	/// <summary>
	/// MonsterAi is cleared on every call. The rest runs only while isStart is true and then clears
	/// it, so a second death does not send a second result.
	/// </summary>
	public void BattleEnd(int _result, float delay_time)
	{
		HKAi_Behavior.MonsterAi = false;
		if (!isStart)
		{
			return;
		}
		isStart = false;
		// Turned forms are reverted first and their fields nulled, which also stops the pending
		// revert callback from InitScene.
		if (null != rivaHeroTurned)
		{
			if (rivaHeroTurned.Behavior != null)
			{
				rivaHeroTurned.Behavior.RemoveAllSubNodes();
			}
			rivaHeroTurned.IdleForce();
			rivaHeroTurned.ResumeHuman();
			rivaHeroTurned = null;
		}
		if (null != myHeroTurned)
		{
			if (myHeroTurned.Behavior != null)
			{
				myHeroTurned.Behavior.RemoveAllSubNodes();
			}
			myHeroTurned.IdleForce();
			myHeroTurned.ResumeHuman();
			myHeroTurned = null;
		}
		if (null != myHero)
		{
			if (myHero.Behavior != null)
			{
				// Clearing the timer actions drops any transformation event that has not fired
				// yet.
				myHero.Behavior.GetPerceptionNode(HKAiPerceptionNode.PerceptionType.定时器).ClearAction();
				myHero.Behavior.RemoveAllSubNodes();
			}
			// Each hero gets the SpellStart_WuDi disable action and is forced idle if still
			// running an action, so neither acts while the result is pending.
			myHero.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_WuDi);
			if (myHero.isRunAction())
			{
				myHero.IdleForce();
			}
		}
		if (null != rivalHero)
		{
			if (rivalHero.Behavior != null)
			{
				rivalHero.Behavior.GetPerceptionNode(HKAiPerceptionNode.PerceptionType.定时器).ClearAction();
				rivalHero.Behavior.RemoveAllSubNodes();
			}
			rivalHero.AddDisableAction(HKSpriteStateDisableActionDefine.SpellStart_WuDi);
			if (rivalHero.isRunAction())
			{
				rivalHero.IdleForce();
			}
		}
		HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(delay_time, delegate
		{
			// The result is sent as a byte: 1 for a win, 0 for a loss.
			HKRequestManager.getInstance().ReqLadderFightResult((byte)_result);
		});
	}

	/// <summary>
	/// 创建佣兵
	/// </summary>
	public HKMercenL CreateMercen(HKMercenBaseData mercenData, HKSpriteDefine.HKSpritePower power, Vector3 bornPoint)
	{
		HKMercenL hkmercenL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance()
			.AddMercenEnterMap(mercenData, bornPoint, Vector3.zero, power);
		// Every mercenary made here gets 25 for each of the three resistances, the element from
		// its model and a UI Fomat of 2.
		HKSpriteData data = hkmercenL.Data;
		HKSpriteResistance hksprite_resistance =
			new HKSpriteResistance {ResistanceDown = 25f, ResistanceHit = 25f, ResistanceHitBack = 25f};
		data.local_sprite_resistance = hksprite_resistance;
		HKSpriteData spriteDataById =
			HKSingletonMonoBehaviour<HKSpriteDataManager>.GetInstance().GetSpriteDataById(hkmercenL.Data.modelId);
		hkmercenL.Data.m_element = mercenData.model.element;
		hkmercenL.ui.Init(hkmercenL);
		hkmercenL.ui.Fomat = (2f);
		// The behavior is enabled and holds only an HKAi_Monster_TianTi node, so it starts acting
		// as soon as it is created.
		hkmercenL.Behavior = new HKAi_Behavior(hkmercenL);
		hkmercenL.Behavior.Enable = true;
		hkmercenL.Data.attack_radius = 200;
		hkmercenL.Behavior.Enter();
		hkmercenL.Behavior.RemoveAllSubNodes();
		hkmercenL.Behavior.AddSubNode(new HKAi_Monster_TianTi(hkmercenL));
		return hkmercenL;
	}

	/// <summary>
	/// Tweens the camera's distance, height, rotation and centerOffsetX over 3 seconds to 20, 10,
	/// 390 and 0.
	/// </summary>
	private void FocusRival()
	{
		HKSmoothFollow smoothFollow = HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetSmoothFollow();
		DG.Tweening.DOTween.To(() => smoothFollow.distance, delegate(float x) { smoothFollow.distance = x; }, 20f, 3f);
		DG.Tweening.DOTween.To(() => smoothFollow.height, delegate(float x) { smoothFollow.height = x; }, 10f, 3f);
		DG.Tweening.DOTween.To(() => smoothFollow.myRotation, delegate(float x) { smoothFollow.myRotation = x; }, 390f,
			3f);
		DG.Tweening.DOTween.To(() => smoothFollow.centerOffsetX, delegate(float x) { smoothFollow.centerOffsetX = x; },
			0f, 3f);
	}

	/// <summary>
	/// Only rivalHero is handled; the other fighter fields keep their references.
	/// </summary>
	public void UnLoadCore()
	{
		if (null != rivalHero)
		{
			Destroy(rivalHero);
		}
	}
}
