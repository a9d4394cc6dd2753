/*
 * Fills one row of a ranking list from an HKRankingListData_New entry. SetData first lets the base
 * class set the VIP label and sprite, then switches on the entry's rank type to one private
 * helper. Each helper writes the name label, a value label and an icon. Every helper passes the
 * name text through the wrapper from GetLabelColorByRank. Most show the player's name, job head
 * icon and a "CP:" value, while the Group helper shows guild fields with a guild icon, and a few
 * helpers look up table rows or use localized titles.
 */
using System;
using DataContract;

public class HKUILevelTypeLittleItem : HKUILittleItemBase
{
	[MultiLanguage(MultiLanguageTransType.PlayerName)]
	public UILabel PlayerName;
	/// <summary>
	/// Shows whichever value the rank type ranks by, for example "Level:45", "CP:12000" or "Tier:"
	/// followed by a stage name.
	/// </summary>
	public UILabel PlayerLevel;
	/// <summary>
	/// Shows the job head icon from the COMMON_ICON_N atlas for player rankings, or the guild icon
	/// for the Group type.
	/// </summary>
	public UISprite PlayerIcon;

	public HKUILevelTypeLittleItem()
		: base()
	{

	}

	/// <summary>
	/// Routes the entry to the helper for its rankType; each helper derives all three widgets from
	/// the same entry, so the row never mixes fields of two types.
	/// </summary>
	public override void SetData(HKRankingListData_New _data)
	{
		// Runs before the switch, so VIP text and visibility are set for every row, including
		// types with no case below; Group rows get the VIP label and sprite hidden.
		base.SetData(_data);
		// A rank type with no case here updates nothing further, so the name, value label and icon
		// keep whatever they last showed.
		switch (_data.rankType)
		{
		case HKRankingListDefine.Type.Level:
			this.SetLevelTypeData(_data);
			break;
		case HKRankingListDefine.Type.FightValue:
			this.SetPowerTypeData(_data);
			break;
		case HKRankingListDefine.Type.Group:
			this.SetGuildTypeData(_data);
			break;
		case HKRankingListDefine.Type.Season:
			this.SetSeasonTypeData(_data);
			break;
		case HKRankingListDefine.Type.ShiLian:
			this.SetShilianTypeData(_data);
			break;
		case HKRankingListDefine.Type.Turned:
			this.SetBianshenTypeData(_data);
			break;
		case HKRankingListDefine.Type.Wing:
			this.SetWingTypeData(_data);
			break;
		case HKRankingListDefine.Type.Zuoqi:
			this.SetZuoqiTypeData(_data);
			break;
		case HKRankingListDefine.Type.Juewei:
			this.SetJueweiTypeData(_data);
			break;
		case HKRankingListDefine.Type.Equip:
			this.SetEquipTypeData(_data);
			break;
		case HKRankingListDefine.Type.Xuetong:
			this.SetXuetongTypeData(_data);
			break;
		case HKRankingListDefine.Type.Shengwu:
			this.SetShengwuTypeData(_data);
			break;
		case HKRankingListDefine.Type.Chongzhi:
			this.SetChongzhiTypeData(_data);
			break;
		case HKRankingListDefine.Type.Faguan:
			this.SetFaguanTypeData(_data);
			break;
		case HKRankingListDefine.Type.ShenYun:
			this.SetShenyunTypeData(_data);
			break;
		case HKRankingListDefine.Type.Xiaofei:
			this.SetXiaofeiTypeData(_data);
			break;
		}
	}

	private void SetLevelTypeData(HKRankingListData_New _data)
	{
		// GetLabelColorByRank returns "{0}", so this Format passes the text through unchanged;
		// level 45 gives "Level:45".
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "Level", _data.level));
		// The head icon is chosen by the player's job through getHeadIconByOcc.
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetPowerTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Same layout as the level row, with power in place of level, e.g. "CP:12000".
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "CP", _data.power));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetGuildTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		// Guild rows use the guild's name and level instead of the player's.
		this.PlayerName.text = string.Format(labelColorByRank, _data.guildName);
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "Level", _data.guildLevel));
		// The icon name comes from the HKGuildNetData singleton by guildIconId and is drawn from
		// the same COMMON_ICON_N atlas as player heads.
		string guildIcon = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().GetGuildIcon(_data.guildIconId);
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, guildIcon, false);
	}

	private void SetSeasonTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
		// Stays empty when no season row is found, so the label then reads "Tier:" with nothing
		// after it.
		string stageName = string.Empty;
		// The stage id is chosen from both the season points and the rank number, and its table
		// row is then fetched by that id.
		int stageIdByJifen = DataBaseManager<HKSeasonArrangementManager, table_season_arrangement>.GetInstance().GetStageIdByJifen(_data.seasonJifen, _data.rankNum);
		table_season_arrangement seasonDataById = DataBaseManager<HKSeasonArrangementManager, table_season_arrangement>.GetInstance().GetSeasonDataById(stageIdByJifen);
		if (seasonDataById != null)
		{
			stageName = seasonDataById.stage_name_i18n;
		}
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "Tier", stageName));
	}

	private void SetShilianTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
		table_shilian_model shiLianModelById = DataBaseManager<HKShiLianModelManager, table_shilian_model>.GetInstance().GetShiLianModelById(_data.shilianModelId);
		// Unlike the other helpers, this value line is built from the localized template
		// rank_title1, filled with the model's localized name and unuse_rankingValue, and is not
		// passed through the rank wrapper.
		this.PlayerLevel.text = string.Format(HKI18NDefine.rank_title1, shiLianModelById.shilian_name_i18n, _data.unuse_rankingValue);
	}

	private void SetBianshenTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Same layout as the power row, but shows turnedPower.
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "CP", _data.turnedPower));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetWingTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Shows wingPower under the "CP" title.
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "CP", _data.wingPower));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetZuoqiTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Shows zuoqiPower under the "CP" title.
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "CP", _data.zuoqiPower));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetJueweiTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Shows jueweiJifen, still labelled "CP".
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "CP", _data.jueweiJifen));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetEquipTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Shows equipPower under the "CP" title.
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "CP", _data.equipPower));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetXuetongTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Shows xuetongPower under the "CP" title.
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "CP", _data.xuetongPower));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetShengwuTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Shows shengwuPower under the "CP" title.
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "CP", _data.shengwuPower));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetChongzhiTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Uses the localized title RankPowerTitle06 instead of a literal, followed by
		// chongzhiAmount.
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", HKI18NDefine.RankPowerTitle06, _data.chongzhiAmount));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetFaguanTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Shows FaguanPowerValue under the "CP" title.
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", "CP", _data.FaguanPowerValue));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetShenyunTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Uses the localized ShenyunJifen title with the entry's ShenyunJifen value.
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", HKI18NDefine.ShenyunJifen, _data.ShenyunJifen));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	private void SetXiaofeiTypeData(HKRankingListData_New _data)
	{
		string labelColorByRank = base.GetLabelColorByRank(_data.rankNum);
		this.PlayerName.text = string.Format(labelColorByRank, _data.name);
		// Uses the localized RankPowerTitle08 title with XiaofeiValue.
		this.PlayerLevel.text = string.Format(labelColorByRank, string.Format("{0}:{1}", HKI18NDefine.RankPowerTitle08, _data.XiaofeiValue));
		HKIconManager.SetImage(this.PlayerIcon, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(_data.job), false);
	}

	/// <summary>
	/// Runs only the base SetData, so it sets the VIP widgets without touching the name, value or
	/// icon.
	/// </summary>
	private void BaseSetData(HKRankingListData_New _data)
	{
		base.SetData(_data);
	}
}
