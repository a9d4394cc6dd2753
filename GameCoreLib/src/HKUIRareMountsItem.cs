/*
 * Renders one cell of the mount list, bound to either a stage-based mount entry (currType 1) or a
 * special skin entry (currType 2). OnSetItemData picks the SetData overload by model type. Each
 * overload sets currType and its model before calling SetProgress and SetValue, because both read
 * currType. Lock state, star or stage text, the red dot and the progress bar all come from
 * HKRareMountsDataManager. The selection flag is kept on the bound model rather than the cell, so
 * SetSelected restores it whenever a model is bound again.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIRareMountsItem : BaseListItem
{
	public UISprite spriteIcon;
	public UISprite srpiteQuality;
	public UISprite m_selectSp;
	public UISprite spriteRide;
	public UILabel labelName;
	public GameObject mountItemObj;
	public UILabel labelStage;
	public GameObject speicalItemObj;
	public GameObject activateObj;
	public UILabel labelStar;
	public UILabel labelDebrisNum;
	public UISprite spriteRed;
	public GameObject lockObj;
	public GameObject progressObj;
	public List<UISprite> progressBars;

	[HideInInspector] public HKUIRareMountsInfoItemModel currInfoData;
	[HideInInspector] public HKUIRareMountsSpeicalItemModel currSpeicalModel;
	[HideInInspector] public int currType;

	public override void OnSetItemData(int index, object obj)
	{
		// A null binding hides the cell and drops both models, so ChangeSelect and
		// ChangeSpriteRide have nothing stale to act on.
		gameObject.SetActive(obj != null);
		if (obj == null)
		{
			currInfoData = null;
			currSpeicalModel = null;
			return;
		}
		if (obj is HKUIRareMountsInfoItemModel)
		{
			SetData(obj as HKUIRareMountsInfoItemModel);
		}
		else if (obj is HKUIRareMountsSpeicalItemModel)
		{
			SetData(obj as HKUIRareMountsSpeicalItemModel);
		}
		base.OnSetItemData(index, obj);
	}


	public void SetData(HKUIRareMountsInfoItemModel _data)
	{
		ShowItemObj(false);
		currType = 1;
		currInfoData = _data;
		SetProgress();
		SetShowRed(false);
		table_zuoqi_model _currLevelModel = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currZuoqiModel;
		// The entry counts as activated once the player's current stage reaches this entry's
		// stage. With no current model, every entry stays locked.
		bool _isActivate = _currLevelModel != null && _currLevelModel.stage >= _data.TableZuoqiModel.stage;
		lockObj.SetActive(!_isActivate);
		if (!_isActivate)
		{
			if (null != labelStage)
			{
				labelStage.text = string.Format("[{2}]{0}{1}[-]", _data.TableZuoqiModel.stage, "Grade", HKFontColorDefine.H_99ADE5);
			}
		}
		else
		{
			// On a stage the player has already passed, the displayed level is the last level of
			// that stage. Only the player's current stage can show the upgrade red dot.
			if (_data.TableZuoqiModel.stage != _currLevelModel.stage)
			{
				_currLevelModel = DataBaseManager<HKZuoqiModelDataManager, table_zuoqi_model>.GetInstance().GetLastLevelModel(_data.TableZuoqiModel.stage);
			}
			else
			{
				SetShowRed(HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().IsCanUpLevel());
			}
			if (null != labelStage)
			{
				labelStage.text = string.Format("[{4}]{0}{1}{2}{3}[-]", _currLevelModel.stage, "Grade", _currLevelModel.level, "level", HKFontColorDefine.H_99ADE5);
			}
			// Writes the resolved level-model id back into the shared list model, so other code
			// reading zuoqiModelId sees the level actually displayed.
			currInfoData.zuoqiModelId = _currLevelModel.id;
		}
		SetValue(currInfoData.TableZuoqiAvatar, _isActivate);
	}

	public void SetData(HKUIRareMountsSpeicalItemModel _model)
	{
		currSpeicalModel = _model;
		currType = 2;
		ShowItemObj(true);
		SetShowRed(false);
		// Renames the GameObject to the skin id.
		name = _model.TableZuoqiSKin.id.ToString();
		// A skin type counts as activated when it has an entry in speicalStarDic. That entry's
		// skin is the owned star level, and its id replaces zuoqiSkinId on the model.
		bool _isActivate = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic.ContainsKey(_model.TableZuoqiSKin.type);
		activateObj.SetActive(_isActivate);
		lockObj.SetActive(!_isActivate);
		if (_isActivate)
		{
			table_zuoqi_skin _starModel = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic[_model.TableZuoqiSKin.type].Data;
			labelStar.text = string.Format("[{0}]{1}[-]", HKFontColorDefine.H_E9E5B9, _starModel.star);
			currSpeicalModel.zuoqiSkinId = _starModel.id;
			SetShowRed(HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().IsSpeicalCanUpStar(_model.TableZuoqiSKin));
		}
		else
		{
			// Before activation the cell shows owned versus required fragments. The owned count
			// takes one of two colours depending on whether IsSpeicalCanActivate passes.
			int _haveNum = CommonTools.GetHaveNum(_model.TableZuoqiSKin.up_star_item_id);
			bool _canActivate = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().IsSpeicalCanActivate(_model.TableZuoqiSKin);
			SetShowRed(_canActivate);
			labelDebrisNum.text = string.Format("[{0}]{1}[-][{3}]/{2}[-]",
				_canActivate ? HKFontColorDefine.H_1ECD9B : HKFontColorDefine.H_D53448,
				_haveNum,
				_model.TableZuoqiSKin.up_star_item_num, HKFontColorDefine.H_99ADE5);
		}
		SetValue(currSpeicalModel.TableZuoqiAvatar, _isActivate);
		SetProgress();
	}

	/// <summary>
	/// Only special entries show the bar: an unactivated skin, or an activated one that still has a
	/// next star skin. The cost is the current skin's up_star_item_num before activation and the
	/// next skin's cost after it. Bars lit = owned * bar count / cost, using integer division and
	/// capped at the bar count. For example, 5 bars, 3 owned and cost 10 gives 15/10 = 1 bar.
	/// </summary>
	void SetProgress()
	{
		if (null == progressObj)
		{
			return;
		}
		if (currType == 1)
		{
			progressObj.gameObject.SetActive(false);
			return;
		}
		bool _isShow = false;
		if (!HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic.ContainsKey(currSpeicalModel.TableZuoqiSKin.type))
		{
			_isShow = true;
		}
		if (!_isShow)
		{
			table_zuoqi_skin _nextModel = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetZuoqiNextSkin(currSpeicalModel.TableZuoqiSKin);
			_isShow = _nextModel != null;
		}
		progressObj.SetActive(_isShow);
		if (_isShow)
		{
			int upNum = currSpeicalModel.TableZuoqiSKin.up_star_item_num;
			if (HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic.ContainsKey(currSpeicalModel.TableZuoqiSKin.type))
			{
				upNum = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetZuoqiNextSkin(currSpeicalModel.TableZuoqiSKin).up_star_item_num;
			}

			int _haveNum = CommonTools.GetHaveNum(currSpeicalModel.TableZuoqiSKin.up_star_item_id);
			int _currShowBar = _haveNum * progressBars.Count / upNum;
			if (_currShowBar > progressBars.Count)
			{
				_currShowBar = progressBars.Count;
			}
			for (int i = 0; i < progressBars.Count; i++)
			{
				CommonTools.SetActive(progressBars[i], _currShowBar > i);
			}
		}
	}

	public void SetValue(table_zuoqi_avatar _model, bool _isActivate)
	{
		HKIconManager.SetImage(spriteIcon, HKAtlasDefine.MERCEN_ICON_N, _model.icon, true);
		// Forces the icon to 88x88 after the image is set.
		spriteIcon.height = spriteIcon.width = 88;
		srpiteQuality.spriteName = HKItemDefine.GetQualityImage((byte)_model.grade);
		if (null != labelName)
		{
			labelName.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(_model.grade), _model.name_i18n);
		}

		// SetSelected and ChangeSpriteRide both depend on currType and the current model, so they
		// run last.
		SetSelected();

		ChangeSpriteRide();
	}

	void ShowItemObj(bool _speicalItem)
	{
		if (null != mountItemObj)
		{
			mountItemObj.SetActive(!_speicalItem);
		}
		if (null != speicalItemObj)
		{
			speicalItemObj.SetActive(_speicalItem);
		}
	}

	/// <summary>
	/// Stores the flag on the bound model, then updates the highlight.
	/// </summary>
	public void ChangeSelect(bool _b)
	{
		if (currType == 1)
		{
			currInfoData.selected = _b;
		}
		else if (currType == 2)
		{
			currSpeicalModel.selected = _b;
		}
		SetSelected();
	}
	void SetSelected()
	{
		bool isSelected = false;
		if (currType == 1)
		{
			isSelected = currInfoData.selected;
		}
		else if (currType == 2)
		{
			isSelected = currSpeicalModel.selected;
		}
		if (null != m_selectSp)
		{
			CommonTools.SetActive(m_selectSp, isSelected);
		}
	}

	public void ChangeSpriteRide()
	{
		if (null == spriteRide)
		{
			return;
		}
		bool _isShow = false;
		if (currType == 1)
		{
			if (currInfoData != null)
			{
				// The ride marker shows when this entry's avatar is the mount currently shown on
				// the player.
				_isShow = currInfoData.zuoqiAvatarId == HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currShowMountAvatarId;
			}
		}
		else if (currType == 2 && currSpeicalModel != null)
		{
			_isShow = currSpeicalModel.zuoqiAvatarId == HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currShowMountAvatarId;
		}
		spriteRide.gameObject.SetActive(_isShow);
	}

	void SetShowRed(bool b)
	{
		if (null != spriteRed)
		{
			spriteRed.gameObject.SetActive(b);
		}
	}


	/// <summary>
	/// Forwards the click to the list's onItemClick subscriber, if one is set.
	/// </summary>
	void OnClick()
	{
		if (onItemClick != null)
		{
			onItemClick(this);
		}
	}
}
