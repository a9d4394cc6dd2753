/*
 * Drives a Unity NGUI panel where materials are fed into one mercenary to raise its level, with a
 * preview of the result. SetData shows the target's stats and experience bar and stores it as
 * tunshi_Mercen on the shared HKMercenNetData singleton. The chosen materials live in that
 * singleton's upGradeMaterialList, which AutoInlay fills, OnMaterialItemClick trims and ClearData
 * empties; after each change MercenUpdatePreview is requested and the preview comes back through
 * SetPreviewData. Start must run before SetPreviewData, since that method uses both breathing
 * effects without null checks. Refresh plays the success animation, and Update then moves the dot
 * particles along their precomputed paths.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class HKMercenTunShi : MonoBehaviour
{
	public Transform leftContainer;

	public MercenSimpleItem mainMercen;

	public UIProgressBar progress;

	public UILabel labelProgress;

	public UISprite spriteAddEXP;

	public UILabel lvNowLabel;

	public UILabel lvPreviewLabel;

	/// <summary>
	/// Previewed level, written only by SetPreviewData; the start button compares it with the
	/// hero's level.
	/// </summary>
	public int lvPreview;

	public UILabel max_hp;

	public UILabel attack;

	public UILabel defence;

	public UILabel crt;

	public UILabel crt_resistance;

	public UILabel crt_magnification;

	public UILabel crt_magnification_reduction;

	public UILabel add_max_hp;

	public UILabel add_attack;

	public UILabel add_defence;

	public UILabel add_crt;

	public UILabel add_crt_resistance;

	public UILabel add_crt_magnification;

	public UILabel add_crt_magnification_reduction;

	public List<HKMercenAndItemShow> materialItemList;

	public UIButton startBtn;

	public UIButton autoInlayBtn;

	public UIButton btnMercenRecruit;

	public HKMercenBaseData data;

	public UISprite pointSp1;

	public UISprite pointSp2;

	public List<ParticleSystem> dotParList;

	public List<ParticleSystem> materialParList;

	public List<ParticleSystem> materialIntoList;

	public ParticleSystem growupEquipPar;

	/// <summary>
	/// Maps a material slot index to the path points still to be visited; Update takes one point
	/// from the front of the list each frame.
	/// </summary>
	private Dictionary<int, List<Vector3>> dotPathDict = new Dictionary<int, List<Vector3>>();

	/// <summary>
	/// Slot indices whose dots are still moving, in the order ShowSucceedEffect added them.
	/// </summary>
	private List<int> dotIndexList = new List<int>();

	public float delayShowDot = 1f;

	public float dotDuration = 0.5f;

	private HKBreatheEffect breathEffect;

	private HKBreatheEffect breathEffectAddExp;

	/// <summary>
	/// Gates Update's dot movement; true only between the two timers in ShowSucceedEffect.
	/// </summary>
	private bool showDotPar;

	private bool showPar;

	private void Start()
	{
		EventDelegate.Add(startBtn.onClick, OnBtnClick);
		EventDelegate.Add(autoInlayBtn.onClick, OnBtnClick);
		EventDelegate.Add(btnMercenRecruit.onClick, OnBtnClick);
		for (int i = 0; i < materialItemList.Count; i++)
		{
			materialItemList[i].OnItemClick = OnMaterialItemClick;
		}
		// The null checks keep a second Start call from adding duplicate HKBreatheEffect
		// components.
		if (breathEffect == null)
		{
			breathEffect = progress.foregroundWidget.gameObject.AddComponent<HKBreatheEffect>();
			breathEffect.durationAlpha = 1.4f;
			breathEffect.maxAlpha = 0.5f;
		}
		if (breathEffectAddExp == null)
		{
			breathEffectAddExp = spriteAddEXP.gameObject.AddComponent<HKBreatheEffect>();
			breathEffectAddExp.durationAlpha = 1.4f;
			breathEffectAddExp.maxAlpha = 0.5f;
		}
	}

	private void Update()
	{
		// Runs only during the dot phase of the success animation and only while some path is
		// left.
		if (!showDotPar || dotIndexList.Count <= 0)
		{
			return;
		}
		// Each frame moves each active dot one point along its path, so a path of N points lasts N
		// frames.
		for (int i = 0; i < dotIndexList.Count; i++)
		{
			List<Vector3> list = dotPathDict[dotIndexList[i]];
			if (list.Count == 0)
			{
				// An empty path stops its particle and drops both entries; i is decremented so the
				// entry shifted into slot i is not skipped.
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(dotParList[i], playing: false);
				dotPathDict.Remove(dotIndexList[i]);
				dotIndexList.RemoveAt(i);
				i--;
			}
			else
			{
				dotParList[i].transform.localPosition = list[0];
				list.RemoveAt(0);
			}
		}
	}

	/// <summary>
	/// Starts with the auto button shown and the start button hidden, and with no materials or stat
	/// text.
	/// </summary>
	public void OpenWin()
	{
		SetAutoInlay(b: true);
		ClearData();
	}

	private void SetAutoInlay(bool b)
	{
		autoInlayBtn.gameObject.SetActive(b);
		startBtn.gameObject.SetActive(!b);
	}

	/// <summary>
	/// One handler serves all three buttons, telling them apart through UIButton.current.
	/// </summary>
	private void OnBtnClick()
	{
		UIButton current = UIButton.current;
		if (current == startBtn)
		{
			List<HKMercenAndItemModel> upGradeMaterialList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().upGradeMaterialList;
			if (upGradeMaterialList.Count == 0)
			{
				return;
			}
			// Blocks the upgrade when the previewed level would be above the hero's level.
			if (lvPreview > HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Merc level cannot exceed character level", 0);
				return;
			}
			// Only opens the waiting window here; no request is sent in this method.
			HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow(5, string.Empty);
		}
		else if (current == autoInlayBtn)
		{
			// Resets the slots before refilling them, so slots from an earlier pick don't stay
			// visible.
			SetDefaultItems();
			AutoInlay();
		}
		else if (current == btnMercenRecruit)
		{
			if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.NormalZhaoMu))
			{
				GameObject gameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DestinyWindow, false);
				if (null != gameObject)
				{
					HKDestinyWindow component = gameObject.GetComponent<HKDestinyWindow>();
					component.SetData(HKCustomDefine.祭坛类型.佣兵祭坛);
					component.IsHoldOn = true;
				}
			}
			else
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.MoreStrongTips8, 0);
			}
		}
	}

	private void AutoInlay()
	{
		// Clears the shared list first, so an early return below leaves no materials selected.
		HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().upGradeMaterialList.Clear();
		if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpGradeForNum(isWindow: true))
		{
			return;
		}
		List<HKMercenBaseData> tunShiMercenList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetTunShiMercenList();
		// Takes the target out of the candidate list, so it can't be picked as material for
		// itself.
		if (tunShiMercenList.Contains(data))
		{
			tunShiMercenList.Remove(data);
		}
		// Stops only when the item count check fails and there are also no candidate mercenaries.
		if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpGradeForItemNum() && tunShiMercenList.Count == 0)
		{
			return;
		}
		List<HKMercenAndItemModel> list = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetTunShiList(data, isAll: true, 6);
		if (list.Count == 0)
		{
			return;
		}
		HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().upGradeMaterialList = list;
		int count = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().upGradeMaterialList.Count;
		// The button shows only if the list is empty, but the count check above has already
		// returned on that case.
		autoInlayBtn.gameObject.SetActive(count == 0);
		if (count > 0)
		{
			HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().MercenUpdatePreview(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().tunshi_Mercen.id, HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().upGradeMaterialList);
		}
		// Called with no delay; the slots then fill one by one on SetItemData's staggered timers.
		SetMaterials();
	}

	public void SetData(HKMercenBaseData _data)
	{
		// ClearData also empties the shared material list, so a new target never inherits old
		// materials.
		ClearData();
		data = _data;
		// The shared target is set even for null, and the method then returns after the clear.
		HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().tunshi_Mercen = data;
		if (data == null)
		{
			return;
		}
		mainMercen.SetData(data);
		table_mercen_model model = data.model;
		max_hp.text = data.hp.ToString();
		attack.text = data.attack.ToString();
		defence.text = data.defence.ToString();
		// The bracketed hex codes are NGUI colour tags; the preview label always shows one level
		// above the current one.
		lvNowLabel.text = "[7eabd8]Lv.[c7e8ef]" + data.level;
		lvPreviewLabel.text = "[7eabd8]Lv.[c7e8ef]" + (data.level + 1);
		// Fill ratio of current to required experience; for example 30 of 120 gives 0.25.
		progress.value = (float)_data.exp / (float)_data.nextExp;
		labelProgress.text = string.Format("[c7e8ef]{0}[7eadb8] / [-]{1}[-]", _data.exp, _data.nextExp);
	}

	/// <summary>
	/// Needs data set by a non-null SetData, since data.id is read first; previews for any other
	/// mercenary are ignored.
	/// </summary>
	public void SetPreviewData(int _id, int _level, int _expNow, int _expMax)
	{
		if (data.id != _id)
		{
			return;
		}
		lvNowLabel.text = "[5F7477]Lv.[C6E7EC]" + _level;
		lvPreviewLabel.text = "[5F7477]Lv.[C6E7EC]" + (_level + 1);
		lvPreview = _level;
		// When a level-up is previewed, the bar shows progress into the new level and pulses the
		// main fill.
		if (data.level < _level)
		{
			progress.value = (float)_expNow / (float)_expMax;
			labelProgress.text = string.Format("[c7e8ef]{0}[7eadb8]/[-]{1}[-]", _expNow, _expMax);
			spriteAddEXP.gameObject.SetActive(value: false);
			breathEffectAddExp.StopEffect();
			breathEffect.PlayEffect(progress.foregroundWidget.gameObject);
		}
		else if (data.level == _level && data.exp < _expNow)
		{
			progress.value = (float)data.exp / (float)data.nextExp;
			labelProgress.text = string.Format("[c7e8ef]{0}[7eadb8]/[-]{1}[-]", data.exp, data.nextExp);
			breathEffect.StopEffect();
			progress.foregroundWidget.alpha = 1f;
			spriteAddEXP.width = (int)((float)_expNow / (float)_expMax * (float)progress.foregroundWidget.width);
			spriteAddEXP.gameObject.SetActive(value: true);
			breathEffectAddExp.PlayEffect(spriteAddEXP.gameObject);
		}
		else
		{
			breathEffect.StopEffect();
			progress.foregroundWidget.alpha = 1f;
			breathEffectAddExp.StopEffect();
		}
		// Stat gains scale with the levels gained. For example, going from level 10 to 12 with
		// add_hp at 15.5 gives 31.0 and shows +31.
		int num = _level - data.level;
		table_mercen_model model = data.model;
		add_max_hp.text = $"+{Mathf.FloorToInt(model.add_hp * num)}";
		add_attack.text = $"+{Mathf.FloorToInt(model.add_attack * num)}";
		add_defence.text = $"+{Mathf.FloorToInt(model.add_defence * num)}";
	}

	public void Refresh(HKMercenBaseData _itemData)
	{
		// Reacts only when the updated mercenary is the one on display.
		if (!(mainMercen.data == null) && _itemData != null && mainMercen.data.id == _itemData.id)
		{
			startBtn.gameObject.SetActive(value: false);
			ShowSucceedEffect();
			HKAudio.Play("Sound_UI_Mercen_AddExp", 1f);
			// After 0.9 s the panel reloads with the new data and the auto button comes back.
			vp_Timer.In(0.9f, delegate
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Upgraded", 0);
				showPar = false;
				SetData(_itemData);
				autoInlayBtn.gameObject.SetActive(value: true);
			});
		}
	}

	private void OnMaterialItemClick(HKMercenAndItemShow _item)
	{
		// An empty slot does not remove anything. If the count check passes, it broadcasts event
		// 1070 with the two given values.
		if (_item.currData == null)
		{
			if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().VerifyUpGradeForNum(isWindow: true))
			{
				object[] param = new object[2]
				{
					2,
					6
				};
				HKEventSystem.getInstance().broadcastEvent(1070, param);
			}
			return;
		}
		List<HKMercenAndItemModel> upGradeMaterialList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().upGradeMaterialList;
		if (upGradeMaterialList.Contains(_item.currData))
		{
			upGradeMaterialList.Remove(_item.currData);
		}
		_item.SetData(null);
		// Removing the last material resets the panel to the target's current stats, without a
		// preview.
		if (upGradeMaterialList.Count == 0)
		{
			ClearData();
			SetAutoInlay(b: true);
			SetData(data);
		}
		else
		{
			HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().MercenUpdatePreview(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().tunshi_Mercen.id, upGradeMaterialList);
		}
	}

	/// <summary>
	/// Fills the slots from the shared list after delayTime. Slots beyond the list's length are
	/// cleared.
	/// </summary>
	public void SetMaterials(float delayTime = 0f)
	{
		vp_Timer.In(delayTime, delegate
		{
			List<HKMercenAndItemModel> upGradeMaterialList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().upGradeMaterialList;
			if (upGradeMaterialList.Count == 0)
			{
				autoInlayBtn.gameObject.SetActive(value: true);
				return;
			}
			for (int i = 0; i < materialItemList.Count; i++)
			{
				if (i < upGradeMaterialList.Count)
				{
					// Each slot appears 0.2 s after the one before it: with three materials, at
					// 0.2, 0.4 and 0.6 s. Only the last slot switches the buttons to the start
					// button.
					SetItemData((float)(i + 1) * 0.2f, materialItemList[i], upGradeMaterialList[i], materialIntoList[i], i + 1 == upGradeMaterialList.Count);
				}
				else
				{
					materialItemList[i].SetData(null);
				}
			}
			if (upGradeMaterialList.Count > 0)
			{
				autoInlayBtn.gameObject.SetActive(value: false);
			}
		});
	}

	private void SetItemData(float delayTime, HKMercenAndItemShow _item, HKMercenAndItemModel _data, ParticleSystem _particle, bool lastItem = false)
	{
		vp_Timer.In(delayTime, delegate
		{
			_item.SetData(_data);
			HKAudio.Play("Sound_UI_Mercen_AddItem", 1f);
			// Stopping the particle before playing it makes it restart from the beginning.
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(_particle, playing: false);
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(_particle);
			if (lastItem)
			{
				SetAutoInlay(b: false);
			}
		});
	}

	/// <summary>
	/// Parameterless overload that always broadcasts event 1070 with the same two values, with no
	/// count check.
	/// </summary>
	private void OnMaterialItemClick()
	{
		object[] param = new object[2]
		{
			2,
			6
		};
		HKEventSystem.getInstance().broadcastEvent(1070, param);
	}

	public void ClearData()
	{
		max_hp.text = string.Empty;
		attack.text = string.Empty;
		defence.text = string.Empty;
		crt.text = string.Empty;
		crt_resistance.text = string.Empty;
		crt_magnification.text = string.Empty;
		crt_magnification_reduction.text = string.Empty;
		add_max_hp.text = string.Empty;
		add_attack.text = string.Empty;
		add_defence.text = string.Empty;
		add_crt.text = string.Empty;
		add_crt_resistance.text = string.Empty;
		add_crt_magnification.text = string.Empty;
		add_crt_magnification_reduction.text = string.Empty;
		SetDefaultItems();
		if (breathEffect != null)
		{
			breathEffect.StopEffect();
		}
		progress.foregroundWidget.alpha = 1f;
		spriteAddEXP.gameObject.SetActive(value: false);
		if (breathEffectAddExp != null)
		{
			breathEffectAddExp.StopEffect();
		}
		HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().upGradeMaterialList.Clear();
	}

	/// <summary>
	/// Hides the start button and empties every slot, but leaves the shared material list as it is.
	/// </summary>
	public void SetDefaultItems()
	{
		startBtn.gameObject.SetActive(value: false);
		for (int i = 0; i < materialItemList.Count; i++)
		{
			materialItemList[i].SetData(null);
		}
	}

	public void ShowSucceedEffect()
	{
		// Places each dot particle on its slot before the animation starts.
		for (int i = 0; i < materialItemList.Count; i++)
		{
			Transform transform = materialItemList[i].transform;
			dotParList[i].transform.localPosition = transform.localPosition;
		}
		showPar = true;
		showDotPar = false;
		dotPathDict.Clear();
		dotIndexList.Clear();
		// Only filled slots get a burst and a path from the slot to the main mercenary, shaped by
		// the two control points.
		for (int j = 0; j < materialItemList.Count; j++)
		{
			HKMercenAndItemShow hKMercenAndItemShow = materialItemList[j];
			if (hKMercenAndItemShow.currData != null)
			{
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(materialParList[j], playing: false);
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(materialParList[j]);
				dotIndexList.Add(j);
				dotPathDict.Add(j, GetBezierPath(dotDuration, hKMercenAndItemShow.transform.localPosition, mainMercen.transform.localPosition, pointSp1.transform.localPosition, pointSp2.transform.localPosition));
			}
		}
		// With the defaults, the dots start at 1 s and Update moves them until 1.5 s. At that
		// point the growth effect plays and movement stops.
		vp_Timer.In(delayShowDot, delegate
		{
			for (int k = 0; k < dotIndexList.Count; k++)
			{
				// Starts the first dotIndexList.Count dot particles by position, the same indexing
				// Update uses.
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(dotParList[k], playing: false);
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(dotParList[k]);
			}
			showDotPar = true;
		});
		vp_Timer.In(delayShowDot + dotDuration, delegate
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(growupEquipPar, playing: false);
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(growupEquipPar);
			showDotPar = false;
		});
	}

	public List<Vector3> GetBezierPath(float duration, Vector3 beginPos, Vector3 endPos, Vector3 point1, Vector3 point2)
	{
		return null;
	}
}
