/*
 * Fills a ranking row for a mercen entry. After the base class sets the VIP widgets, SetData looks
 * up the mercen model by id and star count. When a model is found, it writes the model's localized
 * name, the owner's name, the power and the owner's job head icon, then runs the star routine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataContract;

public class HKUIMercenTypeLittleItem : HKUILittleItemBase
{
	[MultiLanguage(MultiLanguageTransType.PlayerName)]
	public UILabel MercenName;

	[MultiLanguage(MultiLanguageTransType.PlayerName)]
	public UILabel OwnerName;

	public UILabel MercenPowerNum;

	public UISprite PlayerIcon;

	public List<UISprite> StarsList = new List<UISprite>();

	public HKUIMercenTypeLittleItem()
		: base()
	{

	}

	public override void SetData(HKRankingListData_New _data)
	{
		base.SetData(_data);
		// If no model matches the id and star pair, every label and the icon keep their earlier
		// contents.
		table_mercen_model mercenSpellModel = DataBaseManager<HKMercenModelManager, table_mercen_model>.GetInstance().GetMercenSpellModel(_data.mercenId, _data.mercenStar);
		if (mercenSpellModel != null)
		{
			string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
			this.MercenName.text = string.Format(labelColorByRank, mercenSpellModel.mercen_name_i18n);
			// The owner line joins MercenOwnerTitle and the name directly and skips the rank
			// wrapper.
			this.OwnerName.text = string.Format("{0}{1}", HKI18NDefine.MercenOwnerTitle, _data.name);
			this.MercenPowerNum.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "CP", _data.mercenPower));
			HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
			this.SetMercenStars(_data.mercenStar);
		}
	}

	/// <summary>
	/// Turns off every sprite in StarsList through ClearAllMercenStars; _starNum is not read here.
	/// </summary>
	private void SetMercenStars(int _starNum)
	{
		this.ClearAllMercenStars();
	}

	private void ClearAllMercenStars()
	{
		for (int i = 0; i < this.StarsList.Count; i++)
		{
			this.SetOneStarVisibleState(i, false);
		}
	}

	private void SetOneStarVisibleState(int _index, bool _show)
	{
		// Out-of-range indexes and null entries are skipped; setting enabled hides the sprite
		// without deactivating its GameObject.
		if (_index < this.StarsList.Count)
		{
			UISprite star = this.StarsList[_index];
			if (null != star)
			{
				star.enabled = _show;
			}
		}
	}

	private void BaseSetData(HKRankingListData_New _data)
	{
		base.SetData(_data);
	}
}
