/*
 * Displays one wing as an icon, grade frame, quality-coloured name, level, chip count, gray
 * overlay and upgrade flag. SetData fills these from HKWingItemData. SetLevel, SetGrayBg and
 * SetUpperLevelFlag read the stored data afterwards, so they need SetData first. OnClick forwards
 * to m_click only when SetData enabled clicking.
 */
using UnityEngine;

public class HKUIWingItem : MonoBehaviour
{
	public UISprite wingGrade;

	public UISprite wingIcon;

	public UILabel wingName;

	public UILabel wingLevel;

	public UILabel wingChipNum;

	public UISprite GrayBg;

	public UISprite uppgerFlag;

	[HideInInspector]
	public HKWingItemData data;

	[HideInInspector]
	public bool canClick;

	/// <summary>
	/// Written only by SetUpperLevelFlag and zero until then; the combination view compares it with
	/// the wing's level on click.
	/// </summary>
	[HideInInspector]
	private int expectedLevel;

	public HKUIWingItem.MenuClick m_click;

	public int ExpectedLevel
	{
		get
		{
			return this.expectedLevel;
		}
	}

	public void SetData(HKWingItemData _data, bool _canClick = false)
	{
		this.data = _data;
		this.canClick = _canClick;
		if (null != this.wingIcon)
		{
			HKIconManager.SetImage(this.wingIcon, HKAtlasDefine.ITEM_ICON_N, this.data.Data.icon);
		}
		if (null != this.wingGrade)
		{
			HKIconManager.SetImage(this.wingGrade, HKAtlasDefine.ITEM_ICON_N, HKItemDefine.GetQualityImage((byte)this.data.Data.wing_grade));
		}
		if (null != this.wingName)
		{
			// Wraps the name in NGUI colour markup, [hex]text[-], using the grade's quality
			// colour.
			this.wingName.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(this.data.Data.wing_grade), this.data.Data.name_i18n);
		}
		this.SetLevel(this.data.Level);
		if (null != this.wingChipNum)
		{
			// Owned or worn wings show no chip count; any other state shows the collect count
			// text.
			if (this.data.GotState == HKWingItemData.WingGotState.GotState || this.data.GotState == HKWingItemData.WingGotState.WearingState)
			{
				this.wingChipNum.text = string.Empty;
			}
			else
			{
				this.wingChipNum.text = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetWingChipsItemCollectCount(this.data);
			}
		}
	}

	public void SetLevel(int _level)
	{
		if (null != this.wingLevel)
		{
			// Level 0 blanks the label; level 3 shows "Lv.3".
			if (_level == 0)
			{
				this.wingLevel.text = string.Empty;
			}
			else
			{
				this.wingLevel.text = string.Format("Lv.{0}", _level);
			}
		}
	}

	public void SetGrayBg()
	{
		bool active = false;
		if (this.data.GotState == HKWingItemData.WingGotState.UnGotState)
		{
			active = true;
		}
		if (null != this.GrayBg)
		{
			this.GrayBg.gameObject.SetActive(active);
		}
	}

	public void SetUpperLevelFlag(int _expectLevel)
	{
		this.expectedLevel = _expectLevel;
		bool active = false;
		// The flag shows only for an owned or worn wing below the expected level. For example,
		// expected 5 against level 3 shows it, while an unowned wing never does.
		if ((this.data.GotState == HKWingItemData.WingGotState.GotState || this.data.GotState == HKWingItemData.WingGotState.WearingState) && _expectLevel > this.data.Level)
		{
			active = true;
		}
		else
		{
			active = false;
		}
		if (null != this.uppgerFlag)
		{
			this.uppgerFlag.gameObject.SetActive(active);
		}
	}

	/// <summary>
	/// Needs both a handler and canClick; otherwise the click is ignored.
	/// </summary>
	public void OnClick()
	{
		if (this.m_click != null && this.canClick)
		{
			this.m_click(this);
		}
	}

	public delegate void MenuClick(HKUIWingItem _wingUiItem);
}
