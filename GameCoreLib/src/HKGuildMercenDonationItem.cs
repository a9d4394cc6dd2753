/*
 * Shows one row of the guild mercenary-soul donation list and turns its two buttons into
 * callbacks. InitWityItem fills the labels and icons from a GuildMercenDonationItemModel and then
 * calls ChangeBtnState, which picks the visible controls based on whether the row is the player's
 * own request and whether it is fully donated. OnBtnClick checks the same two facts again before
 * forwarding a click. Whoever builds the list must set OnDonationClick and OnReceivClick, because
 * OnBtnClick invokes them directly.
 */
using UnityEngine;
using XLua;

public class HKGuildMercenDonationItem : BaseListItem
{
	public UISprite spriteIcon;

	public UILabel labelName;

	public UILabel labelGrade;

	public UILabel labelPlace;

	public UISprite spriteMercenIcon;

	public UISprite spriteMercenGradeBG;

	public UILabel labelMercenName;

	public UILabel labelMercenNum;

	public UISprite spriteMercenGrade;

	public UILabel labelLastTime;

	public UILabel labelDonationName;

	public UILabel labelHaveNum;

	public UIButton btnDonation;

	public UIButton btnReceive;

	/// <summary>
	/// Model bound by the latest InitWityItem; OnSetItemData sets it to null when the slot has no
	/// data.
	/// </summary>
	public GuildMercenDonationItemModel currData;

	/// <summary>
	/// Called only after every local donation check in OnBtnClick passes.
	/// </summary>
	public HKGuildMercenDonationItem.OnDonationDelegate OnDonationClick;

	public HKGuildMercenDonationItem.OnReceiveDelegate OnReceivClick;

	private void Start()
	{
		EventDelegate.Add(this.btnDonation.onClick, new EventDelegate.Callback(this.OnBtnClick));
		EventDelegate.Add(this.btnReceive.onClick, new EventDelegate.Callback(this.OnBtnClick));
	}

	/// <summary>
	/// The donation checks run in order: the player's own request, then a full request, then a soul
	/// the player does not hold. Only when none of these applies is the donation forwarded.
	/// </summary>
	private void OnBtnClick()
	{
		UIButton current = UIButton.current;
		if (current == this.btnDonation)
		{
			if (this.currData.roleId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Unable to donate to your mercenary, please request for donation", 0);
			}
			else if (this.currData.donationNum >= this.currData.needNum)
			{
				HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Donation full", 0);
			}
			else if (!HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenHunNetData.ContainsKey(this.currData.mercenHunId))
			{
				// When the item table has the soul, the message shows its name in its quality
				// colour; otherwise a fixed text is sent.
				table_item_model itemDataById = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(this.currData.mercenHunId);
				if (itemDataById != null)
				{
					string text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(itemDataById.grade), itemDataById.name_i18n);
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("You have no {0}, unable to donate", text), 0);
				}
				else
				{
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You don't have this merc soul, unable to donate", 0);
				}
			}
			else
			{
				this.OnDonationClick(this.currData);
			}
		}
		else if (current == this.btnReceive)
		{
			this.OnReceivClick(this.currData);
		}
	}

	/// <summary>
	/// A null object hides the row and clears currData, so nothing stale is bound while the row is
	/// inactive.
	/// </summary>
	public override void OnSetItemData(int index, object obj)
	{
		base.gameObject.SetActive(obj != null);
		if (obj == null)
		{
			this.currData = null;
		}
		else
		{
			this.InitWityItem(obj as GuildMercenDonationItemModel);
			base.OnSetItemData(index, obj);
		}
	}

	public void InitWityItem(GuildMercenDonationItemModel _baseData)
	{
		this.currData = _baseData;
		string headIconByOcc = HKIconDefine.getHeadIconByOcc(this.currData.job);
		HKIconManager.SetImage(this.spriteIcon, HKAtlasDefine.COMMON_ICON_N, headIconByOcc, false);
		// The player's own name uses a lighter colour tag than other members' names.
		string text = "[7eadb8]";
		if (_baseData.roleId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id)
		{
			text = "[c7e8ef]";
		}
		this.labelName.text = text + this.currData.MemberName;
		this.labelGrade.text = this.currData.grade.ToString();
		this.labelPlace.text = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetPlaceByType(this.currData.guildPlace);
		// If the item row is missing, the method returns here, so the mercenary fields and
		// ChangeBtnState are skipped.
		table_item_model itemDataById = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(this.currData.mercenHunId);
		if (itemDataById == null)
		{
			return;
		}
		this.labelMercenName.text = string.Format("[{0}]{1}[-]", HKItemDefine.GetQualityColorHex(itemDataById.grade), itemDataById.name_i18n);
		// For example, donationNum 3 and needNum 5 gives "[c7c8ef]3/5"; the colour switches to
		// 2fdcd6 once donationNum reaches needNum.
		this.labelMercenNum.text = string.Format("[{2}]{0}/{1}", this.currData.donationNum, this.currData.needNum, (this.currData.donationNum >= this.currData.needNum) ? "2fdcd6" : "c7c8ef");
		if (itemDataById.kind == 23)
		{
			HKIconManager.SetImage(this.spriteMercenIcon, HKAtlasDefine.MERCEN_ICON_N, itemDataById.icon, false);
		}
		string qualityImage = HKItemDefine.GetQualityImage(itemDataById.grade);
		HKIconManager.SetImage(this.spriteMercenGradeBG, HKAtlasDefine.COMMON_ICON_N, qualityImage, false);
		// kind_param must parse as an int, or int.Parse throws before the grade, donator, time and
		// owned fields are set.
		table_mercen_model mercenSpellModel = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(int.Parse(itemDataById.kind_param), 0);
		this.spriteMercenGrade.spriteName = HKItemDefine.GetMercenGradeIcon((byte)mercenSpellModel.grade);
		this.labelDonationName.text = string.Format("[7eadb8]Donator: [c7c8ef]{0}", this.currData.donationName);
		this.labelLastTime.text = string.Format("[7eadb8]Time left: Within [c7c8ef]{0}[-] hr", CommonTools.GetHourRoundUp(this.currData.lastTime));
		int chip_num = HKMercensDefine.GetMercenDataByKindParam(itemDataById.kind_param).chip_num;
		// Shows how many of this soul the player owns against the chip_num of the mercenary that
		// kind_param selects.
		this.labelHaveNum.text = string.Format("[7eadb8]Owned: [c7c8ef]{0}/{1}", CommonTools.GetHaveNum(this.currData.mercenHunId), chip_num);
		this.ChangeBtnState();
	}

	/// <summary>
	/// On the player's own row the donate button is hidden; the receive button and donator name
	/// appear only when the row is full, and the time label appears otherwise. On other players'
	/// rows only the donate button and time label are shown.
	/// </summary>
	public void ChangeBtnState()
	{
		bool flag = this.currData.roleId == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.id;
		this.btnDonation.gameObject.SetActive(!flag);
		if (flag)
		{
			bool flag2 = this.currData.donationNum >= this.currData.needNum;
			this.labelLastTime.gameObject.SetActive(!flag2);
			this.labelDonationName.gameObject.SetActive(flag2);
			this.btnReceive.gameObject.SetActive(flag2);
			if (flag2)
			{
				this.btnReceive.gameObject.GetComponent<HKUIButton>().IsShowTips = flag2;
			}
		}
		else
		{
			this.btnReceive.gameObject.SetActive(false);
			this.labelLastTime.gameObject.SetActive(true);
			this.labelDonationName.gameObject.SetActive(false);
		}
	}

	public delegate void OnDonationDelegate(GuildMercenDonationItemModel model);

	public delegate void OnReceiveDelegate(GuildMercenDonationItemModel model);
}
