/*
 * Fills one leaderboard row from a ranking entry. The top three ranks get their own background and
 * an NGUI color tag that prefixes every text label.
 */
using UnityEngine;

public class HKDarkTowerRankingItem : MonoBehaviour
{
	public GameObject[] backGrounds;

	public UISprite headIcon;

	public UILabel _ranking;

	public UILabel _name;

	public UILabel power;

	public UILabel floor;

	private string colorStr = string.Empty;

	/// <summary>
	/// ShowBg must run first because it sets colorStr, which the four labels then prepend. The job
	/// value is cast to a player state to choose the head icon.
	/// </summary>
	public void SetDataForRank(HKRankingListData_New data)
	{
		ShowBg(data.rankNum);
		_ranking.text =  colorStr + data.rankNum;
		_name.text = colorStr + data.name;
		power.text =  colorStr + data.power;
		floor.text = (colorStr + data.floorNum);
		ShowHeadIcon((HKSpriteDefine.HKPlayerState)data.job);
	}

	/// <summary>
	/// Expects at least four backgrounds: indices 0 to 2 serve ranks 1 to 3, and index 3 serves
	/// every other rank, including 0 or negative values. Those other ranks also clear the color
	/// prefix.
	/// </summary>
	private void ShowBg(int ranking)
	{
		if (ranking == 1)
		{
			backGrounds[0].SetActive(true);
			backGrounds[1].SetActive(false);
			backGrounds[2].SetActive(false);
			backGrounds[3].SetActive(false);
			colorStr = ("[ffe899]");
		}
		else if (ranking == 2)
		{
			backGrounds[0].SetActive(false);
			backGrounds[1].SetActive(true);
			backGrounds[2].SetActive(false);
			backGrounds[3].SetActive(false);
			colorStr = "[00f6ff]";
		}
		else if (ranking == 3)
		{
			backGrounds[0].SetActive(false);
			backGrounds[1].SetActive(false);
			backGrounds[2].SetActive(true);
			backGrounds[3].SetActive(false);
			colorStr = ("[28e299]");
		}
		else
		{
			backGrounds[0].SetActive(false);
			backGrounds[1].SetActive(false);
			backGrounds[2].SetActive(false);
			backGrounds[3].SetActive(true);
			colorStr = string.Empty;
		}
	}

	private void ShowHeadIcon(HKSpriteDefine.HKPlayerState occ)
	{
		HKIconManager.SetImage(headIcon, HKAtlasDefine.COMMON_ICON, HKIconDefine.getHeadIconByOcc((int)occ), false);
	}
}
