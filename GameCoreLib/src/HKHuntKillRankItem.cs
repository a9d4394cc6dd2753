/*
 * Fills one row of the hunt-kill ranking list from a ranking entry: the rank number plus a badge
 * when CommonTools supplies one, a job-based head icon, the name, and the level, kill and points
 * values.
 */
using UnityEngine;
using GameCoreLib;

public class HKHuntKillRankItem : BaseListItem
{
	public UISprite rankIco;
	public UILabel rankLabel;
	public UISprite headIco;
	public UILabel labelName;
	public UILabel labelLevel;
	public UILabel labelKillNum;
	public UILabel labelHuntIntegral;
	public UILabel labelHonor;
	public UILabel labelIntegral;

	public HKRankingListData_New data;

	public override void OnSetItemData(int index, object obj)
	{
		// A null entry hides the row and drops the held data instead of drawing anything.
		this.gameObject.SetActive(obj != null);
		if (null == obj)
		{
			data = null;
		}
		else
		{
			this.InitWityItem(obj as HKRankingListData_New);
			base.OnSetItemData(index, obj);
		}
	}

	public void InitWityItem(HKRankingListData_New item)
	{
		this.rankLabel.text = item.rankNum.ToString();
		string text = string.Empty;
		// Reports whether this rank has a badge and gives its sprite name through text; the number
		// label above is set in both cases.
		bool rankingIco = CommonTools.GetRankingIco(item.rankNum, out text);
		this.rankIco.gameObject.SetActive(rankingIco);
		if (rankingIco)
		{
			HKIconManager.SetImage(this.rankIco, HKAtlasDefine.CITY_ICON_N, text, false);
		}
		HKIconManager.SetImage(this.headIco, HKAtlasDefine.COMMON_ICON_N, HKIconDefine.getHeadIconByOcc(item.job), false);
		this.labelName.text = item.name;
		this.labelLevel.text = item.unuse_huntKillLevel.ToString();
		this.labelKillNum.text = item.unuse_huntKillNum.ToString();
		this.labelHuntIntegral.text = item.unuse_huntIntegral.ToString();
	}
}
