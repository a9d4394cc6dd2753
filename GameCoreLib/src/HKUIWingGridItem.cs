/*
 * Drives one node of a wing-grid progress path. SetGridInitDataWhenAwake configures the node once
 * with its own index, icon and looping fire effect. SetInitDataInGridView then resets the effects,
 * caches the distance and angle to NextGridItem, and lights lines and effects by comparing index
 * with the current grid index. ShowStartAndCicici animates the move to the next node over fireTime
 * seconds and raises EventWingGrid_FxPlayEnd with this node's index once the line has grown.
 * SetOtherViewGridShow is a separate path that shows only the locked or unlocked state from an
 * HKWingItemData. NextGridItem must be assigned before SetInitDataInGridView, because distance and
 * angle are computed there.
 */
using System;
using DG.Tweening;
using GameCoreLib;
using UnityEngine;

public class HKUIWingGridItem : MonoBehaviour
{
	public UISprite gridNum;

	public UISprite lockedState;

	public UISprite lineNormal;

	public HKUINativeComponent startHolder;

	public HKUINativeComponent ciciHolder;

	public HKUINativeComponent fireHolder;

	public HKUINativeComponent nextPopHolder;

	public HKUINativeComponent endBaoHolder;

	public GameObject startGoFx;

	public GameObject ciciGoFx;

	public GameObject nextGoFx;

	public ParticleSystem endBaoFxParticleSystem;

	/// <summary>
	/// Divisor that turns a distance into an X scale for nextGoFx in SetGridLinesData.
	/// </summary>
	private float nextFxWidth = 100f;

	/// <summary>
	/// Same role for startGoFx: with a distance of 155 and an initial scale s, the start line is
	/// stretched to 155 * s / 31 = 5s.
	/// </summary>
	private float startFxWidth = 31f;

	private HKWingItemData data;

	public UISprite selectedBg;

	private int index;

	private int currGridIndex;

	public HKUIWingGridItem NextGridItem;

	private GameObject fireFxObject;

	private GameObject endBaoFx;

	/// <summary>
	/// Cached by SetInitDataInGridView; it is 0 when there is no next node.
	/// </summary>
	private int toNextPopDistance;

	private float toNextPopAngle;

	/// <summary>
	/// Duration in seconds of both tweens in ShowStartAndCicici.
	/// </summary>
	private float fireTime = 2.5f;

	private void Start()
	{
		if (null != startHolder)
		{
			startHolder.Init();
		}
		if (null != nextPopHolder)
		{
			nextPopHolder.Init();
		}
		if (null != ciciHolder)
		{
			ciciHolder.Init();
		}
		if (null != endBaoHolder)
		{
			endBaoHolder.Init();
		}
	}

	private void SetSelectBg()
	{
		selectedBg.gameObject.SetActive(value: false);
	}

	public HKUIWingGridItem SetOtherViewGridShow(HKWingItemData _data)
	{
		if (_data == null)
		{
			return null;
		}
		data = _data;
		SetCurrGridIndex(data.GridIndex);
		if (_data.GotState == HKWingItemData.WingGotState.UnGotState)
		{
			SetShowLockedState(_isShowLocked: true);
		}
		else
		{
			SetShowLockedState(_isShowLocked: false);
			SetGridIcon(_data.GridIndex);
		}
		return this;
	}

	public void SetCurrGridIndex(int _currIndex)
	{
		currGridIndex = _currIndex;
	}

	private void SetShowLockedState(bool _isShowLocked)
	{
		lockedState.gameObject.SetActive(_isShowLocked);
		gridNum.gameObject.SetActive(!_isShowLocked);
	}

	public void SetInitDataInGridView(int _currWingIndex)
	{
		SetCurrGridIndex(_currWingIndex);
		InitWingGridItemPre();
		toNextPopDistance = Get2NextPopDistance();
		toNextPopAngle = Get2NextPopAngle();
		SetGridLinesData();
	}

	private void SetGridIcon(int _index)
	{
		// Integer division groups indexes by fives: 0–4 give 2 and 5–9 give 3, so index 6 becomes
		// 6 / 5 + 2 = 3 and the sprite is Icon_WingG_3G.
		_index = _index / 5 + 2;
		string spriteName = $"Icon_WingG_{_index}G";
		gridNum.spriteName = spriteName;
	}

	public void SetGridInitDataWhenAwake(int _index)
	{
		index = _index;
		// Index 6 gets no line here, and SetGridLinesData also never shows the next-tips effect
		// for it.
		if (_index == 6)
		{
			lineNormal.gameObject.SetActive(value: false);
		}
		SetGridIcon(index);
		SetFireFx(index);
	}

	public void SetFireFx(int _index)
	{
		// The effect is loaded only on the first call; later calls reuse that object whatever
		// _index they pass.
		if (null == fireFxObject)
		{
			fireFxObject = (HKResLoad.GetInstance().Load(GetFireFxNameByIndex(_index), true, AssetBundleType.Prefab, "FX/UI", false) as GameObject);
		}
		if (null != fireFxObject && null != fireHolder)
		{
			fireHolder.Init();
			fireHolder.SetNativeModel(fireFxObject, NativeModelType.EffectModel, delegate
			{
			}).SetLocalScale(1f).SetLocalPos(0f, 0f, 0f)
				.SetLocalEulerAngles(0f, 0f, 0f)
				.SetDrag(_isDrag: false);
		}
	}

	private string GetFireFxNameByIndex(int _index)
	{
		string result = string.Empty;
		switch (_index)
		{
		case 1:
			result = "FX_UI_Huanyi_Loop_Bai";
			break;
		case 2:
			result = "FX_UI_Huanyi_Loop_Lv";
			break;
		case 3:
			result = "FX_UI_Huanyi_Loop_Lan";
			break;
		case 4:
			result = "FX_UI_Huanyi_Loop_Zi";
			break;
		case 5:
			result = "FX_UI_Huanyi_Loop_Ceng";
			break;
		case 6:
			result = "FX_UI_Huanyi_Loop_Hong";
			break;
		// Any index outside 1–6 falls back to the same effect as index 1.
		default:
			result = "FX_UI_Huanyi_Loop_Bai";
			break;
		}
		return result;
	}

	public void ShowStartAndCicici()
	{
		SetNextTipsFxShow(_isShow: false);
		if (null != ciciHolder)
		{
			SetCiciFxShow(_isShow: true);
			HKDebug.Log("ciciHolder : " + ciciHolder.transform.localPosition.x + " ; to :" + NextGridItem.transform.localPosition.x, "g", "HKDEBUG");
			// ciciGoFx travels in world space to the next node, and its holder is hidden on
			// arrival; InitWingGridItemPre moves it back to local zero for the next run.
			ciciGoFx.transform.DOMove(NextGridItem.transform.position, fireTime).OnComplete(delegate
			{
				ciciHolder.gameObject.SetActive(value: false);
			});
		}
		if (null != startGoFx)
		{
			SetStartFxShow(_isShow: true);
			// Same target as the resting scale SetGridLinesData gives a passed node, so a finished
			// tween and a later refresh leave the line the same length.
			float from = (float)toNextPopDistance * HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GridStartFxScaleXInit / startFxWidth;
			HKDebug.Log("startGoFx : " + startGoFx.transform.localPosition.x + " ; to :" + NextGridItem.transform.localPosition.x + "; endValue --- " + from, "g", "HKDEBUG");
			startGoFx.transform.DOScaleX(from, fireTime).OnComplete(delegate
			{
				HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.EventWingGrid_FxPlayEnd, index);
			});
		}
	}

	public void SetFireShow(bool _isShow)
	{
		if (null != fireHolder)
		{
			fireHolder.gameObject.SetActive(_isShow);
		}
	}

	public void SetNextTipsFxShow(bool _isShow)
	{
		if (null != nextPopHolder)
		{
			nextPopHolder.gameObject.SetActive(_isShow);
		}
	}

	private void SetCiciFxShow(bool _isShow)
	{
		if (null != ciciHolder)
		{
			ciciHolder.gameObject.SetActive(_isShow);
		}
	}

	private void SetStartFxShow(bool _isShow)
	{
		if (null != startHolder)
		{
			startHolder.gameObject.SetActive(_isShow);
		}
	}

	public void SetEndBaoFxShow(bool _isShow)
	{
		if (null != endBaoHolder)
		{
			endBaoHolder.gameObject.SetActive(_isShow);
		}
	}

	public void PlayEndBaoFx(bool _isPlay)
	{
		SetEndBaoFxShow(_isPlay);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(endBaoFxParticleSystem, _isPlay, false);
	}

	public void SetSelectedBgShow(bool _isShow)
	{
		selectedBg.gameObject.SetActive(_isShow);
	}

	private void InitWingGridItemPre()
	{
		SetInitLineLength();
		SetAllFxHide();
		// Resets position because the travel tween in ShowStartAndCicici leaves the effect at the
		// next node.
		ciciGoFx.transform.localPosition = Vector3.zero;
	}

	private void SetInitLineLength()
	{
		startGoFx.transform.localScale = new Vector3(HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GridStartFxScaleXInit, 1f, 1f);
		nextGoFx.transform.localScale = new Vector3(HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GridNextFxScaleXInit, 1f, 1f);
	}

	private void SetAllFxHide()
	{
		SetStartFxShow(_isShow: false);
		SetCiciFxShow(_isShow: false);
		SetFireShow(_isShow: false);
		SetNextTipsFxShow(_isShow: false);
		SetEndBaoFxShow(_isShow: false);
	}

	public void SetGridLinesData()
	{
		// Fire shows on every node up to and including the current one, even a node with no
		// successor.
		if (index <= currGridIndex)
		{
			SetFireShow(_isShow: true);
		}
		if (null == NextGridItem)
		{
			return;
		}
		if (null != lineNormal)
		{
			lineNormal.width = toNextPopDistance;
			// Only the current node shows the pointer toward the next node. With currGridIndex 3,
			// node 3 gets the next-tips effect and nodes up to 2 get full start lines.
			if (index != 6 && index == currGridIndex)
			{
				SetNextTipsFxShow(_isShow: true);
				if (null != nextGoFx)
				{
					float num = (float)toNextPopDistance * HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GridNextFxScaleXInit / nextFxWidth;
					nextGoFx.transform.localScale = new Vector3(num, 1f, 1f);
				}
			}
			if (index <= currGridIndex - 1)
			{
				SetStartFxShow(_isShow: true);
				if (null != startGoFx)
				{
					float num2 = (float)toNextPopDistance * HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GridStartFxScaleXInit / startFxWidth;
					startGoFx.transform.localScale = new Vector3(num2, 1f, 1f);
				}
			}
		}
		// Points the line at the next node using the angle cached by SetInitDataInGridView.
		lineNormal.transform.rotation = Quaternion.Euler(0f, 0f, toNextPopAngle);
	}

	private int Get2NextPopDistance()
	{
		if (null != NextGridItem)
		{
			// The cast truncates, so a distance of 155.8 becomes 155.
			return (int)Vector3.Distance(base.gameObject.transform.localPosition, NextGridItem.gameObject.transform.localPosition);
		}
		return 0;
	}

	private float Get2NextPopAngle()
	{
		if (null != NextGridItem)
		{
			float y = NextGridItem.gameObject.transform.localPosition.y - base.gameObject.transform.localPosition.y;
			float x = NextGridItem.gameObject.transform.localPosition.x - base.gameObject.transform.localPosition.x;
			// Atan2 returns radians between -π and π, which are converted to degrees; a next node
			// directly above gives 90, directly left gives 180.
			return Mathf.Atan2(y, x) * 180f / (float)Math.PI;
		}
		return 0f;
	}

	private void OnClick()
	{
		// Acts only while currGridIndex is 0 or less and the module check passes (that check may
		// show its own prompt); the locked tip is sent only for wings not yet got.
		if (currGridIndex <= 0 && HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ChibangShengge, _prompt: true) && data != null)
		{
			if (data.GotState == HKWingItemData.WingGotState.UnGotState)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.WingLockedTips, 0);
			}
		}
	}
}
