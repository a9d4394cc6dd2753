/*
 * Shows one season stage's rewards: a stage-reached title plus reward slots, each given an item id
 * and a count, with unused slots hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKUISaijiRewardView : HKUISaijiViewBase
{
    public UILabel stageName;
    public List<HKUIItem> items;

    private table_season_arrangement data;

    public void SetData(table_season_arrangement _data)
    {
        // A null stage leaves the view showing whatever it showed before.
        if (_data == null)
        {
            return;
        }

        stageName.text = string.Format(HKI18NDefine.SaijiStageReach, _data.stage_name_i18n);
        if (_data.RewardsList.Count > 0)
        {
            for (var i = 0; i < _data.RewardsList.Count; i++)
            {
                if (i < items.Count)
                {
                    items[i].gameObject.SetActive(true);
                    items[i].SetData(_data.RewardsList[i].Id, CommonTools.HKUIItemType.ShowItemInfomation, HKUIDefine.WindowType.SaijiWindow);
                    items[i].SetItemCountAlone(_data.RewardsList[i].Count, false);
                }
            }
        }
        // This runs even for an empty reward list, hiding every slot. Rewards beyond items.Count
        // have no slot and are not shown.
        for (var i = _data.RewardsList.Count; i < items.Count; i++)
        {
            items[i].gameObject.SetActive(false);
        }
    }
}
