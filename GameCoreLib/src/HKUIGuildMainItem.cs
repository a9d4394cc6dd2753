/*
 * Menu button for one guild module, with its open state read from HKModuleOpenDataManager. SetData
 * locks and greys the button when the module is closed. It sets the red dot, plus the name, icon
 * and lock tip from the module table, and attaches the module's effect. For GuildWar with a
 * countdown label, it also starts refreshing the countdown every second. OnClose cancels that
 * refresh, and a click reaches m_click only while the module is open.
 */
using System;
using GameCoreLib;
using static HKModuleDefine;
using UnityEngine;

public class HKUIGuildMainItem : MonoBehaviour
{
	public delegate void MenuClick(HKUIGuildMainItem _item);

	public UILabel labelName;

	public UISprite spriteIcon;

	public UISprite spriteRed;

	public GameObject lockObj;

	public UILabel labelLockMess;

	public UILabel labelCountDown;

	public HKUINativeComponent effect;

	public moduleType _moduleType;

	public MenuClick m_click;

	/// <summary>
	/// Looked up with GetComponent on every access.
	/// </summary>
	private UIButtonScale btnScale
	{
		get
		{
			return GetComponent<UIButtonScale>();
		}
	}

	/// <summary>
	/// Re-queried on each read, so SetData and OnClick each use the state at their own moment.
	/// </summary>
	private bool isOpen
	{
		get
		{
			return HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(_moduleType);
		}
	}

	public void OnClose()
	{
		ClosePassTime();
	}

	public void SetData()
	{
		bool flag = isOpen;
		lockObj.SetActive(!flag);
		effect.gameObject.SetActive(flag);
		btnScale.enabled = flag;
		SetRed();
		table_model_open moduleOpenDataByModuleId = DataBaseManager<HKModuleOpenManager, table_model_open>.GetInstance().GetModuleOpenDataByModuleId(_moduleType);
		// Closed modules show the name in 878A91, open ones in B5C9E5.
		labelName.text = string.Format("[{0}]{1}", (!flag) ? "878A91" : "B5C9E5", moduleOpenDataByModuleId.model_name_i18n);
		HKIconManager.SetImage(spriteIcon, HKAtlasDefine.Guild_ICON_N, moduleOpenDataByModuleId.model_pic, false);
		labelLockMess.text = moduleOpenDataByModuleId.tip_title_i18n;
		SetEffect();
		if (_moduleType == moduleType.GuildWar && null != labelCountDown)
		{
			// UpdatePassTime runs at once and then every second until ClosePassTime cancels it by
			// name.
			InvokeRepeating("UpdatePassTime", 0f, 1f);
		}
	}

	private void SetEffect()
	{
		string guildModelEffect = HKGuildDefine.GetGuildModelEffect(_moduleType);
		// Modules without an effect path skip this. Otherwise the loaded object goes under effect
		// at its origin with unit scale and is handed to SetNativeModel with a callback that
		// destroys it.
		if (guildModelEffect != null)
		{
			GameObject gameObject = HKSingletonMonoBehaviour<HKLoadSpriteManager>.GetInstance().LoadSpriteByFullPath(guildModelEffect);
			gameObject.transform.parent = effect.transform;
			gameObject.transform.localScale = Vector3.one;
			gameObject.transform.localPosition = Vector3.zero;
			effect.transform.localPosition = HKGuildDefine.GetGuildModelEffectPostion(_moduleType);
			effect.SetNativeModel(gameObject, NativeModelType.EffectModel, delegate(GameObject _o)
			{
				UnityEngine.Object.Destroy(_o);
			}).SetDrag(false);
		}
	}

	public void SetRed()
	{
		// Alpha 1 shows the red dot and 0 hides it, while the sprite itself stays active.
		spriteRed.alpha = (HKSingletonMonoBehaviour<HKGuildRedManager>.GetInstance().GuildTipForModuleType(_moduleType) ? 1 : 0);
	}

	private void OnClick()
	{
		if (isOpen && m_click != null)
		{
			m_click(this);
		}
	}

	private void ClosePassTime()
	{
		CancelInvoke("UpdatePassTime");
	}

	private void UpdatePassTime()
	{
		labelCountDown.text = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildFightCountDown();
	}
}
