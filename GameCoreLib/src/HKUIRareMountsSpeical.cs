/*
 * Builds the special-mount panel of the rare mounts window: a wrap list of special skin entries,
 * plus a detail area handled by either the normal or the time-limit sub-panel. init must run
 * before Show, because it hands this panel to both sub-panels. SetListData loads and sorts the
 * list; when the list reports ready, OnReady scrolls to and selects the entry for the mount
 * currently ridden. Selecting an entry goes through OnItemSelected, which keeps currItem as the
 * single highlighted cell and fills the detail area through SetRight. Upgrade results arrive
 * through MountInfoUpBack, which refreshes the changed entry, reselects it and places and replays
 * the upgrade effects.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using GameCoreLib;

[HKUITypeDefine(WindowType = HKUIDefine.WindowType.RareMountsSpeicalWindow, LayerType = WindowLayerType.ModalWindow)]
public class HKUIRareMountsSpeical : HKUIWindowBase
{
	public UILabel labelPower;
	public HKUIRareMountSpeicalElement element;
	public AdvenceListContent m_wrap;
	/// <summary>
	/// The list index to scroll to and select once the wrap list is ready.
	/// </summary>
	int m_wrapIndex = 0;

	[HideInInspector] public HKUIRareMountsItem currItem;
	public GameObject rideObj;
	public UIButton btnRide;
	public UIButton btnDonw;
	public HKUINativeComponent effectUpItemModel;
	public HKUINativeComponent effectUpLevelItem;
	[HideInInspector] public HKUIRareMountsWindow parentWin;

	public HKUIRareMountsSpeicalNormal normal;
	public HKUIRareMountsSpeicalTimeLimit timeLimit;

	public void Awake()
	{
		// Both buttons share one handler, which uses UIButton.current to tell them apart.
		EventDelegate.Add(btnRide.onClick, OnBtnClick);
		EventDelegate.Add(btnDonw.onClick, OnBtnClick);
		m_wrap.onItemClick += OnItemClick;
	}

	public void init(HKUIRareMountsWindow _parentWin)
	{
		parentWin = _parentWin;

		normal.init(this);
		timeLimit.init(this);

		normal.gameObject.SetActive(false);
		timeLimit.gameObject.SetActive(false);
	}

	public void Show()
	{
		// Clears currItem so the selection made in OnReady is not treated as a repeat click on the
		// same cell, which would skip SetRight.
		if (null != currItem)
		{
			currItem.ChangeSelect(false);
			currItem = null;
		}
		effectUpLevelItem.gameObject.SetActive(false);
		SetListData();
	}

	public void Close()
	{
		currItem = null;
		timeLimit.OnClose();
	}

	void OnBtnClick()
	{
		UIButton _b = UIButton.current;
		if (_b == btnRide)
		{
			// Ride sends mode 1 with the selected entry's avatar id. Dismount sends mode 0 with id
			// 0.
			HKRequestManager.getInstance().ReqMountUp(1, currItem.currSpeicalModel.zuoqiAvatarId);
		}
		else if (_b == btnDonw)
		{
			HKRequestManager.getInstance().ReqMountUp(0, 0);
		}
	}

	public void SetListData()
	{
		effectUpItemModel.gameObject.SetActive(false);
		List<HKUIRareMountsSpeicalItemModel> _allInfo = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetSpeicalItemModels();
		// LINQ sorting is stable, so the list is ordered by ActiviateStar descending, with ties
		// kept in ascending type order. For example, (type 3, star 0), (type 1, star 2), (type 2,
		// star 2) become types 1, 2, 3.
		_allInfo = _allInfo.OrderBy(l => l.TableZuoqiSKin.type).OrderByDescending(l => l.ActiviateStar).ToList();
		m_wrap.setData(_allInfo.ConvertAll(l => (object)l));
		// Subscribes OnReady only while the delegate is empty, so repeated refreshes do not add
		// duplicate handlers.
		if (m_wrap.onReady == null)
			m_wrap.onReady += OnReady;
		m_wrapIndex = 0;

		// The loop does not break, so the last entry matching the shown mount wins. With no match,
		// the first entry is selected.
		for (int i = 0; i < _allInfo.Count; i++)
		{
			HKUIRareMountsSpeicalItemModel _model = _allInfo[i];
			if (_model.zuoqiAvatarId == HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currShowMountAvatarId)
			{
				m_wrapIndex = i;
			}
		}
	}


	void OnReady()
	{
		// Scrolls to the remembered entry and selects it. If that cell is not available, nothing
		// is selected.
		m_wrap.index = m_wrapIndex;
		m_wrap.PanelInvalidate();
		BaseListItem _b = m_wrap.GetItem(m_wrapIndex);
		if (_b != null)
		{
			OnItemClick(_b);
		}
	}

	private void OnItemClick(BaseListItem _baseItem)
	{
		HKUIRareMountsItem item = _baseItem as HKUIRareMountsItem;
		HKAudio.Play(HKUIButton.ButtonSoundDic[HKUIButton.SoundType.选中item]);
		OnItemSelected(item);
	}

	void OnItemSelected(HKUIRareMountsItem _item, bool _hideEffect = true)
	{
		// Cells bound to a stage-based model or to nothing have no special model and are ignored.
		if (_item.currSpeicalModel == null)
		{
			return;
		}

		// Re-clicking the selected cell only reasserts its highlight, without rebuilding the
		// detail area.
		if (currItem == _item)
		{
			if (null != currItem)
			{
				currItem.ChangeSelect(true);
			}
			return;
		}
		if (null != currItem)
		{
			currItem.ChangeSelect(false);
		}
		currItem = _item;
		currItem.ChangeSelect(true);

		SetRight(_item.currSpeicalModel);
		// Normal clicks hide any running upgrade effects. UpdateDataList passes false so the
		// effects it just started stay visible.
		if (_hideEffect)
		{
			parentWin.effectUpLevelModel.gameObject.SetActive(false);
			parentWin.effectUpStageModel.gameObject.SetActive(false);
			effectUpLevelItem.gameObject.SetActive(false);
			normal.effectUpStarParent.gameObject.SetActive(false);
		}
	}


	/// <summary>
	/// Requires currItem to be set. rideObj shows only when the skin's type is activated.
	/// </summary>
	public void ShowBtnState(int _skinId)
	{
		table_zuoqi_skin _skinModel = DataBaseManager<HKZuoqiSkinDataManager, table_zuoqi_skin>.GetInstance().GetZuoqiSkinById(_skinId);
		bool _isActivate = HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().speicalStarDic.ContainsKey(_skinModel.type);
		rideObj.SetActive(_isActivate);


		// When the viewed skin is a different avatar with a higher star than the selected entry's
		// skin, that form is not reached yet. Both buttons are hidden and the required star is
		// shown instead.
		bool _isMax = _skinModel.avatar_id != currItem.currSpeicalModel.zuoqiAvatarId && _skinModel.star > currItem.currSpeicalModel.TableZuoqiSKin.star;
		if (_isMax)
		{
			btnRide.gameObject.SetActive(false);
			btnDonw.gameObject.SetActive(false);
			normal.labelOpenStar.gameObject.SetActive(true);
			normal.labelOpenStar.text = string.Format("Reach {0}-star to evolve to this form", _skinModel.star);
		}
		else
		{
			// Otherwise exactly one button shows: Dismount if this entry is the mount currently
			// ridden, Ride if it is not.
			bool _canDeownMount = currItem.currSpeicalModel.zuoqiAvatarId == HKSingletonMonoBehaviour<HKRareMountsDataManager>.GetInstance().currShowMountAvatarId;
			btnRide.gameObject.SetActive(!_canDeownMount);
			btnDonw.gameObject.SetActive(_canDeownMount);
			normal.labelOpenStar.gameObject.SetActive(false);
		}
	}

	void Change3DModel(int skinId)
	{
	}

	public void Show3DModel(table_zuoqi_avatar _model)
	{
		parentWin.Show3DModel(_model);
	}

	public void SetRightPower(table_zuoqi_skin _currData)
	{
		labelPower.text = HKRareMountDefine.GetPower(_currData).ToString();
	}

	/// <summary>
	/// Refreshes the list cell whose skin type matches. The detail area is rebuilt only when the
	/// changed skin is the one the selected entry currently points to.
	/// </summary>
	public void RemoveLimitSpical(table_zuoqi_skin skinData)
	{
		effectUpLevelItem.gameObject.SetActive(false);
		List<object> _objs = m_wrap.GetDataList();
		HKUIRareMountsSpeicalItemModel _currData = null;
		for (int i = 0; i < _objs.Count; i++)
		{
			HKUIRareMountsSpeicalItemModel _currModel = _objs[i] as HKUIRareMountsSpeicalItemModel;
			if (_currModel.TableZuoqiSKin.type == skinData.type)
			{
				_currData = _currModel;
				break;
			}
		}
		if (null != _currData)
		{
			m_wrap.RefReshItem(_currData);
		}
		if (currItem.currSpeicalModel.zuoqiSkinId != skinData.id)
		{
			return;
		}
		SetRight(currItem.currSpeicalModel);
	}

	/// <summary>
	/// Type 1 places the item effect on the activate widget of whichever sub-panel matches the
	/// skin. Type 2 places it on the normal panel's up-star widget, but only for normal skins.
	/// </summary>
	public void MountInfoUpBack(int _type, table_zuoqi_skin skinData)
	{
		UpdateDataList(_type, skinData);

		HKUIRareMountUpStageWindow _win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIRareMountUpStageWindow>(HKUIDefine.WindowType.RareMountUpStageWindow, false);
		_win.SetData(skinData, _type == 1);
		if (_type == 1)
		{
			if (skinData.skin_type == (int)HKZuoqiFashionType.Normal)
			{
				effectUpLevelItem.transform.parent = normal.itemActivate.transform;
			}
			else
			{
				effectUpLevelItem.transform.parent = timeLimit.itemActivate.transform;
			}
		}
		else if (_type == 2)
		{
			if (skinData.skin_type == (int)HKZuoqiFashionType.Normal)
			{
				effectUpLevelItem.transform.parent = normal.itemUpStar.transform;
			}
		}
		effectUpLevelItem.transform.localPosition = Vector3.zero;
		effectUpLevelItem.transform.localEulerAngles = Vector3.zero;
		effectUpLevelItem.transform.localScale = Vector3.one;
		// Deactivating and then reactivating restarts the effect even if it was already active.
		effectUpLevelItem.gameObject.SetActive(false);
		effectUpLevelItem.gameObject.SetActive(true);

		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(parentWin.effectUpStageModel, false);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(parentWin.effectUpStageModel);

		HKAudio.Play("Sound_UI_Item_UpgradeSuc");
		// Upgrades change what can be upgraded next, so the parent window recomputes its red dots.
		parentWin.ChangeShowRed();
	}

	void UpdateDataList(int _type, table_zuoqi_skin skinData)
	{
		List<object> _objs = m_wrap.GetDataList();
		HKUIRareMountsSpeicalItemModel _currData = null;
		for (int i = 0; i < _objs.Count; i++)
		{
			HKUIRareMountsSpeicalItemModel _currModel = _objs[i] as HKUIRareMountsSpeicalItemModel;
			if (_currModel.TableZuoqiSKin.type == skinData.type)
			{
				_currData = _currModel;
				break;
			}
		}
		if (null != _currData)
		{
			m_wrap.RefReshItem(_currData);
			// The cell may not be available, so the effects and reselection below run only when
			// GetItem returns one.
			m_wrapIndex = m_wrap.GetIndex(_currData);
			BaseListItem _b = m_wrap.GetItem(_currData);
			if (null != _b)
			{
				HKUIRareMountsItem item = _b as HKUIRareMountsItem;

				if (skinData.skin_type == (int)HKZuoqiFashionType.Normal)
				{
					// Star values start at 1, so a skin reaching star 3 gets the effect on
					// spriteStar[2].
					normal.effectUpStarParent.transform.parent = normal.spriteStar[skinData.star - 1].transform;
					normal.effectUpStarParent.transform.localPosition = Vector3.zero;
					normal.effectUpStarParent.transform.localScale = Vector3.one;
					normal.effectUpStarParent.transform.localEulerAngles = Vector3.zero;

					normal.effectUpStarParent.gameObject.SetActive(false);
					normal.effectUpStarParent.gameObject.SetActive(true);
				}
				if (_type == 1)
				{
					effectUpItemModel.transform.parent = item.spriteIcon.transform;
					effectUpItemModel.transform.localPosition = Vector3.zero;
					effectUpItemModel.transform.localScale = Vector3.one;
					effectUpItemModel.transform.localEulerAngles = Vector3.zero;

					effectUpItemModel.gameObject.SetActive(false);
					effectUpItemModel.gameObject.SetActive(true);
				}

				if (null != item)
				{
					// Clearing currItem forces OnItemSelected to rebuild the detail area even when
					// the upgraded cell was already selected.
					if (null != currItem)
					{
						currItem.ChangeSelect(false);
						currItem = null;
					}
					OnItemSelected(item, false);
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds the list so ride markers and the initial selection follow the newly shown mount,
	/// then updates the buttons for the selected entry.
	/// </summary>
	public void ChangeShowMount()
	{
		SetListData();
		ShowBtnState(currItem.currSpeicalModel.zuoqiSkinId);
	}


	public void SetRight(HKUIRareMountsSpeicalItemModel _model)
	{
		// Only one sub-panel is visible at a time. Switching to the normal panel also closes the
		// time-limit one.
		bool _timeLimit = _model.TableZuoqiSKin.skin_type == (int)HKZuoqiFashionType.TimeLimit;
		normal.gameObject.SetActive(!_timeLimit);
		timeLimit.gameObject.SetActive(_timeLimit);
		if (!_timeLimit)
		{
			timeLimit.OnClose();
			normal.SetRight(_model);
		}
		else
		{
			timeLimit.SetRight(_model);
		}
		element.SetData(_model.TableZuoqiSKin);
	}

}
