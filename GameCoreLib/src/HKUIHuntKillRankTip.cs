/*
 * Shows a ranking panel with selectable rank types and a scrolling list. Awake subscribes to every
 * type button's click. OnOpen renumbers the buttons and selects the first, and each new selection
 * requests that type's ranking. Results arrive through SetRightData and are shown only if their
 * type is still selected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class HKUIHuntKillRankModel
{
    public int job;
    public int rankNum;
    public string playerName;
    public int killNum;
    public int peakNum;
}

[Hotfix]
public class HKUIHuntKillRankTip : HKUIHuntKillTipBase
{
    public HKUIHuntKillRankTypeItem[] typeItems;

    public UILabel labelRankNum;
    public UILabel labelPeakNum;
    public UILabel labelDayRefresh;

    public AdvenceListContent m_wrap;
    public UILabel labelNoMess;

    private HKUIHuntKillRankTypeItem currTypeItem;

    public override void Awake()
    {
        base.Awake();

        for (int i = 0; i < typeItems.Length; i++)
        {
            typeItems[i].OnItemClick += OnTypeItemClick;
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();

        // Clearing the selection first keeps the next call from being ignored as a repeat click on
        // the same item.
        ResetType();
        OnTypeItemClick(typeItems[0]);
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    public void ResetType()
    {
        currTypeItem = null;
        for (int i = 0; i < typeItems.Length; i++)
        {
            typeItems[i].SetData(i + 1);
        }
    }

    void OnTypeItemClick(HKUIHuntKillRankTypeItem _item)
    {
        // Clicking the already selected type sends no new request.
        if (currTypeItem == _item) return;

        if (currTypeItem != null)
        {
            currTypeItem.ChangeSelected(false);
        }

        currTypeItem = _item;
        currTypeItem.ChangeSelected(true);
        HKRequestRuinsManager.RequestRank(currTypeItem.currType);
    }

    public void SetData(int _rank, int _peak, string _dayRefresh)
    {
        labelRankNum.text = _rank.ToString();
        labelPeakNum.text = _peak.ToString();
        labelDayRefresh.text = _dayRefresh;
    }

    public void SetRightData(int _leftTypeId, List<HKUIHuntKillRankModel> _list)
    {
        // Drops results for a type that is no longer selected. This needs currTypeItem to be set,
        // which OnOpen does.
        if (_leftTypeId != currTypeItem.currType) return;

        // The empty-list label shows only when there are no ranking entries.
        labelNoMess.gameObject.SetActive(_list.Count == 0);

        // The list component takes plain objects, so each model is passed on as object.
        m_wrap.setData(_list.ConvertAll(new Converter<HKUIHuntKillRankModel, object>(l => l)));
    }
}
