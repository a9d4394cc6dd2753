/*
 * Shows one row of the arena ranking list, bound by the base list through OnSetItemData. Objects
 * that are not RankingData are ignored. UpdateInfo shows a medal sprite for the top three ranks
 * and hides it otherwise. It then fills level, name, head icon, rank, a rank-trend arrow, score
 * and a win/draw/loss line.
 */
using System;
using UnityEngine;


public class HKJingJiChangRankingItem : BaseListItem
{
    public UISprite m_rankSort;
    public UISprite m_playerIconSprite;
    public UILabel m_sort;
    public UILabel m_FightCount;
    public UISprite m_sortState;
    public UILabel m_level;
    public UILabel m_playerName;
    public UILabel m_scoreLabel;

    public HKJingJiChangRankingItem()
    {

    }

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);

        // The as-cast yields null for any other type, so the row keeps its previous content.
        var data = obj as HKJingJiChang1V1Define.RankingData;

        if (data != null)
            UpdateInfo(data);
    }


    /// <summary>
    /// 数据更新
    /// </summary>
    /// <param name="_data"></param>
    public void UpdateInfo(HKJingJiChang1V1Define.RankingData _data)
    {

        int rankingIndex = _data.RankingIndex;
        // Ranks 1 to 3 show their medal sprite; every other rank hides the medal object, which
        // matters when rows are reused.
        switch (rankingIndex)
        {
            case 1:
                m_rankSort.gameObject.SetActive(true);
                m_rankSort.spriteName = "UI_Ranking_01";
                break;

            case 2:
                m_rankSort.gameObject.SetActive(true);
                m_rankSort.spriteName = "UI_Ranking_02";
                break;

            case 3:
                m_rankSort.gameObject.SetActive(true);
                m_rankSort.spriteName = "UI_Ranking_03";
                break;

            default:
                m_rankSort.gameObject.SetActive(false);
                break;
        }

        m_level.text = _data.Level.ToString();
        m_playerName.text = _data.RoleName;
        // The head icon name comes from the occupation cast to int and is drawn from the
        // COMMON_ICON_N atlas.
        string headIconFromName = HKIconDefine.getHeadIconByOcc((int)_data.occ);
        HKIconManager.SetImage(m_playerIconSprite, HKAtlasDefine.COMMON_ICON_N, headIconFromName, false);
        m_sort.text = _data.RankingIndex.ToString();

        //上升
        if (_data.RankingIndex < _data.LastRankingIndex)
        {
            m_sortState.spriteName = "Icon_PowerUp";
        }
        //下降
        else if (_data.RankingIndex > _data.LastRankingIndex)
        {
            m_sortState.spriteName = "Icon_PowerDown";
        }
        //平
        else
        {
            m_sortState.spriteName = "Icon_Peer";
        }
        m_scoreLabel.text = _data.CompetitivePoints.ToString();
        // The bracketed hex values are NGUI color tags and [-] ends the current color, so only the
        // three counts are highlighted.
        m_FightCount.text = String.Format("[C7E8EF][2FDCD6]{0}[-] Victory [2FDCD6]{1}[-] Draw [2FDCD6]{2} [-]Defeat", _data.VictoryTimes,
            _data.DrawTimes, _data.LostTimes);
    }



}
