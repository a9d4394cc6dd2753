/*
 * Fills one row of the duel ranking list or one row of the rank-reward list. SetDataForRank calls
 * ShowBg first, which picks one of four backgrounds and stores an NGUI color tag in colorStr. The
 * labels built afterwards are prefixed with that tag, so ShowBg must run before them.
 * SetDataForReward writes a rank or rank-range title and a diamond count. It has a separate branch
 * for the player's own ranking, which is the only branch that accepts a null entry.
 */
using System;
using UnityEngine;

/// <summary>
/// 排行 和 排行奖励
/// </summary>
public class HKBraceDuelRankAndRankReward : MonoBehaviour
{
    /// <summary>
    /// 根据排名显示不同背景
    /// </summary>
    public GameObject[] backGrounds;
    public UISprite headIcon;

    public UILabel _ranking;
    public UILabel _name;
    public UILabel des;
    public UILabel jifen;

    public UILabel title;
    public UILabel num;

    /// <summary>
    /// State shared between ShowBg, which writes it, and SetDataForRank, which reads it; it holds
    /// whatever the last ShowBg call set.
    /// </summary>
    string colorStr = string.Empty;
    public void SetDataForRank(HKJingJiChang1V1Define.RankingData data)
    {
        ShowBg(data.RankingIndex);
        _ranking.text = colorStr + data.RankingIndex;
        _name.text = colorStr + data.RoleName;
        // The shengfuping format receives the color tag as argument 0, followed by wins, draws and
        // losses.
        des.text = String.Format(HKI18NDefine.shengfuping, colorStr, data.VictoryTimes, data.DrawTimes, data.LostTimes);
        jifen.text = colorStr + data.CompetitivePoints;

        // Only three occupations map to a sprite; any other value leaves the sprite that was
        // already set.
        ShowHeadIcon(data.occ);
    }

    public void SetDataForReward(table_xianxue_rank_reward data, bool isShowMyRanking = false)
    {
        if (isShowMyRanking)
        {
            // A null entry means the player has no reward bracket and shows placeholder text; the
            // non-own branch below reads data without this check.
            if (data == null)
            {
                //没有排名
                title.text = "Unranked";
                num.text = "None";
            }
            else
            {
                // A single-place bracket such as min 1, max 1 uses the one-rank text; a bracket
                // such as 4 to 10 uses the range text.
                if (data.min_rank == data.max_rank)
                {
                    title.text = string.Format(HKI18NDefine.dangqianpaimingdijiming, data.min_rank);
                }
                else
                {
                    title.text = string.Format(HKI18NDefine.dangqianpaiming, data.min_rank, data.max_rank);
                }
                num.text = "X " + data.diamond;
            }
        }
        else
        {
            // The same split as above, but with the general bracket texts instead of the player's
            // current-rank texts.
            if (data.min_rank == data.max_rank)
            {
                title.text = string.Format(HKI18NDefine.dijiming, data.min_rank);
            }
            else
            {
                title.text =string.Format(HKI18NDefine.paiming, data.min_rank, data.max_rank);
            }
            num.text = "X " + data.diamond;
        }
    }

    /// <summary>
    /// 根据名次显示不同背景
    /// </summary>
    /// <param name="ranking"></param>
    private void ShowBg(int ranking)
    {
        // Needs at least four backgrounds; ranks 1 to 3 each get their own background and tag, and
        // any other rank, including 0, gets index 3 and no color.
        if (ranking == 1)
        {
            backGrounds[0].SetActive(true);
            backGrounds[1].SetActive(false);
            backGrounds[2].SetActive(false);
            backGrounds[3].SetActive(false);
            colorStr = "[ffe899]";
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
            colorStr = "[28e299]";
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
        switch (occ)
        {
            case HKSpriteDefine.HKPlayerState.Enchanter:
                headIcon.spriteName = "Icon_CH_H001";
                break;
            case HKSpriteDefine.HKPlayerState.Assassin:
                headIcon.spriteName = "Icon_CH_H002";
                break;
            case HKSpriteDefine.HKPlayerState.MoWu:
                headIcon.spriteName = "Icon_CH_H003";
                break;
            default:
                break;
        }
    }
}
