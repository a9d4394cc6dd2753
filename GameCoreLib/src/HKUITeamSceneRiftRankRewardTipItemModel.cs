/*
 * Plain data for one tip row: rank, team name, own-team flag and reward config string.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKUITeamSceneRiftRankRewardTipItemModel
{
    public int rank;

    public string teamName;

    public bool isMyTeam;

    public string rankRewardStr;
}
