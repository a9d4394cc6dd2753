/*
 * Shows the type-1 blood lineage records from the data manager in a fixed set of item slots,
 * lights the connecting lines from unlock and reach state, and fills a right-hand panel for the
 * selected record. RefershData builds the slot item list and line map once, fills them and selects
 * the first item. EventRefershData refills the data and reselects the remembered item. The
 * cultivate and property buttons act on that remembered selection. OnClose empties the item list,
 * so the next RefershData scans the slots again.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKUIXuetongRenleiView : HKUIXuetongViewBase
{
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel propertyLabel;
    public UILabel minLevelPro;
    public UILabel maxLevelPor;
    public UILabel tianfuName;
    public UILabel levelUper;
    public UILabel levelBelow;
    public UILabel upperProLabel;
    public UILabel belowProLabel;
    public HKUIItem consumeItem;
    public UIButton peiyangBtn;
    public UILabel level01Title;
    public UILabel level02Title;
    public GameObject NotMaxGo;
    public GameObject MaxGo;
    public UIButton propertyBtn;
    public UILabel powerLabel;
    /// <summary>
    /// Each entry is a slot parent; the first item component found under it becomes the item for
    /// the matching data record, so the order here decides which record each slot shows.
    /// </summary>
    public List<GameObject> posIndexList = new List<GameObject>();
    /// <summary>
    /// Needs at least 13 entries: indices 0–9 and 12 are tied to unlock keys in InitLineDatas,
    /// while 10 and 11 are lit directly from show data in SetLinesData.
    /// </summary>
    public List<HKUIXuetongLineItem> linesList = new List<HKUIXuetongLineItem>();

    /// <summary>
    /// The highlighted item, read by both button handlers and reselected by EventRefershData.
    /// </summary>
    private HKUIXuetongRenleiItem lastSelectedItem;
    /// <summary>
    /// Keyed by the unlock keys of XuetongUnlockDic; each key maps to the lines switched by that
    /// unlock flag.
    /// </summary>
    private Dictionary<int, List<HKUIXuetongLineItem>> xuetongLineDict = new Dictionary<int, List<HKUIXuetongLineItem>>();
    private List<HKUIXuetongRenleiItem> renleiItemList = new List<HKUIXuetongRenleiItem>();
    /// <summary>
    /// Key used for both the unlock and the show dictionaries of the data manager.
    /// </summary>
    private HKXuetongDataManager.XuetongBigType viewType = HKXuetongDataManager.XuetongBigType.RenleiType;

    private void Start()
    {
        EventDelegate.Add(peiyangBtn.onClick, new EventDelegate.Callback(EventClick_Peiyang));
        EventDelegate.Add(propertyBtn.onClick, new EventDelegate.Callback(EventClick_PropertyBtn));
    }

    /// <summary>
    /// Full refresh that always moves the selection back to the first item.
    /// </summary>
    public override void RefershData()
    {
        base.RefershData();
        InitView();
        SetData();
        if (renleiItemList.Count > 0)
        {
            EventClick_XuetongItem(renleiItemList[0]);
        }
    }

    public override void EventRefershData()
    {
        // Does nothing while the item list is empty, as it is before the first RefershData and
        // after OnClose.
        base.EventRefershData();
        if (renleiItemList.Count > 0)
        {
            SetData();
            if (lastSelectedItem != null)
            {
                EventClick_XuetongItem(lastSelectedItem);
            }
            else
            {
                EventClick_XuetongItem(renleiItemList[0]);
            }
        }
    }

    private void InitView()
    {
        // The scan runs only while the list is empty, so repeated refreshes add no duplicates; a
        // slot with no item is skipped, which moves later items one index down.
        if (renleiItemList.Count == 0)
        {
            for (int index = 0; index < posIndexList.Count; index++)
            {
                HKUIXuetongRenleiItem item = GetRenleiItem(posIndexList[index]);
                if (item != null)
                {
                    renleiItemList.Add(item);
                }
            }
        }
        InitLineDatas();
    }

    private HKUIXuetongRenleiItem GetRenleiItem(GameObject _parentObj)
    {
        if (_parentObj != null)
        {
            // Only the first match under the slot is used.
            HKUIXuetongRenleiItem[] items = TransformExtensions.GetAllComponentsInChildren<HKUIXuetongRenleiItem>(_parentObj);
            if (items.Length > 0)
            {
                return items[0];
            }
        }
        return null;
    }

    private void InitLineDatas()
    {
        // Guarded because Dictionary.Add throws on a duplicate key; key 12 takes linesList[12],
        // skipping 10 and 11, which SetLinesData handles separately.
        if (xuetongLineDict.Count == 0)
        {
            xuetongLineDict.Add(2, new List<HKUIXuetongLineItem> { linesList[0] });
            xuetongLineDict.Add(3, new List<HKUIXuetongLineItem> { linesList[1] });
            xuetongLineDict.Add(4, new List<HKUIXuetongLineItem> { linesList[2] });
            xuetongLineDict.Add(5, new List<HKUIXuetongLineItem> { linesList[3] });
            xuetongLineDict.Add(6, new List<HKUIXuetongLineItem> { linesList[4] });
            xuetongLineDict.Add(7, new List<HKUIXuetongLineItem> { linesList[5] });
            xuetongLineDict.Add(8, new List<HKUIXuetongLineItem> { linesList[6] });
            xuetongLineDict.Add(9, new List<HKUIXuetongLineItem> { linesList[7] });
            xuetongLineDict.Add(10, new List<HKUIXuetongLineItem> { linesList[8] });
            xuetongLineDict.Add(11, new List<HKUIXuetongLineItem> { linesList[9] });
            xuetongLineDict.Add(12, new List<HKUIXuetongLineItem> { linesList[12] });
        }
    }

    private void SetData()
    {
        // Record i goes to item i; extra records are only logged, and items beyond the record
        // count keep their earlier data.
        List<table_blood_lineage> dataList = HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance().GetXuetongDataByType(1);
        for (int index = 0; index < dataList.Count; index++)
        {
            table_blood_lineage data = dataList[index];
            if (index < renleiItemList.Count)
            {
                renleiItemList[index].SetData(data);
                // Assigned rather than added, so refreshing never stacks duplicate click handlers.
                renleiItemList[index].mClick = new HKUIXuetongRenleiItem.EventClick_RenleiItem(EventClick_XuetongItem);
            }
            else
            {
                HKDebug.Log("血统item数量不够了", "g", "HKDEBUG");
            }
        }
        SetLinesData();
    }

    private void SetLinesData()
    {
        HKXuetongDataManager dataManager = HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance();
        // Each unlock entry sets its lines to its flag, so locked keys are switched off as well as
        // unlocked ones switched on.
        if (dataManager.XuetongUnlockDic.ContainsKey(viewType))
        {
            Dictionary<int, bool> unlockDict = dataManager.XuetongUnlockDic[viewType];
            foreach (KeyValuePair<int, bool> pair in unlockDict)
            {
                if (xuetongLineDict.ContainsKey(pair.Key))
                {
                    List<HKUIXuetongLineItem> lines = xuetongLineDict[pair.Key];
                    for (int index = 0; index < lines.Count; index++)
                    {
                        lines[index].SetSelectedState(pair.Value);
                    }
                }
            }
        }
        if (dataManager.XuetongShowDataDic.ContainsKey(viewType))
        {
            Dictionary<int, table_blood_lineage> showData = dataManager.XuetongShowDataDic[viewType];
            if (showData[8].IsReach && showData[8].b_level >= 1 || showData[9].IsReach && showData[9].b_level >= 1)
            {
                linesList[10].SetSelectedState(true);
            }
            if (showData[10].IsReach && showData[10].b_level >= 1 || showData[11].IsReach && showData[11].b_level >= 1)
            {
                linesList[11].SetSelectedState(true);
            }
        }
    }

    private void EventClick_XuetongItem(HKUIXuetongRenleiItem _uiItem)
    {
        HKDebug.Log("xuetong item click : id : " + _uiItem.Data.id, "g", "HKDEBUG");
        // The old highlight is cleared first; clicking the same item again clears and then
        // restores it.
        if (lastSelectedItem != null)
        {
            lastSelectedItem.SetSelectState(false);
        }
        _uiItem.SetSelectState(true);
        lastSelectedItem = _uiItem;
        SetRightPanelData(_uiItem.Data);
    }

    private void SetRightPanelData(table_blood_lineage _data)
    {
        if (_data == null)
        {
            return;
        }
        HKXuetongDataManager dataManager = HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance();
        powerLabel.text = dataManager.GetPowerValue(_data.b_type, _data.b_index).ToString();
        nameLabel.text = string.Format("{0}", _data.name_i18n);
        int shownLevel = _data.b_level;
        // An unreached record shows level 0 in the level label, while level01Title still shows the
        // raw b_level.
        if (!_data.IsReach)
        {
            shownLevel = 0;
        }
        levelLabel.text = string.Format(HKI18NDefine.XuetongLevel, shownLevel, _data.b_level_max);
        level01Title.text = string.Format("Lv.{0}", _data.b_level);
        // For example, b_level 3 with max 5 gives titles Lv.3 and Lv.4 and shows NotMaxGo; at
        // level 5 the second title shows the top-level text and MaxGo is shown.
        if (_data.b_level < _data.b_level_max)
        {
            level02Title.text = string.Format("Lv.{0}", _data.b_level + 1);
            MaxGo.SetActive(false);
            NotMaxGo.SetActive(true);
        }
        else
        {
            level02Title.text = HKI18NDefine.YiZuigao;
            MaxGo.SetActive(true);
            NotMaxGo.SetActive(false);
        }
        consumeItem.SetData(_data.level_item_id, CommonTools.HKUIItemType.ShowAutoTip, HKUIDefine.WindowType.XuetongWindow);
        int needNum = dataManager.GetNextLevelNeedItem(_data.b_type, _data.b_index, _data.b_level, _data.IsReach);
        // -1 means no requirement was found, so the needed count is left as it was.
        if (needNum != -1)
        {
            consumeItem.SetLabelContrastNeedNum(needNum);
        }
        string proValues = dataManager.GetProValuesStr(_data);
        if (!string.IsNullOrEmpty(proValues))
        {
            string[] proParts = proValues.Split('_');
            // Expects property, current and next values joined by underscores; any other part
            // count is logged and leaves the labels unchanged.
            if (proParts.Length == 3)
            {
                propertyLabel.text = proParts[0];
                minLevelPro.text = proParts[1];
                maxLevelPor.text = proParts[2];
            }
            else
            {
                HKDebug.Log("获取属性字符串出错了", "g", "HKDEBUG");
            }
        }
        string talentNames = dataManager.GetTalentNameStr(_data);
        if (!string.IsNullOrEmpty(talentNames))
        {
            string[] talentParts = talentNames.Split('_');
            if (talentParts.Length == 0)
            {
                upperProLabel.text = string.Empty;
                belowProLabel.text = string.Empty;
                tianfuName.text = string.Empty;
            }
            else if (talentParts.Length == 3)
            {
                levelUper.text = talentParts[1];
                upperProLabel.text = talentParts[2];
                levelBelow.text = string.Empty;
                belowProLabel.text = string.Empty;
                tianfuName.text = string.Format(HKI18NDefine.XuetongAoyi, talentParts[0]);
            }
            else if (talentParts.Length == 5)
            {
                levelUper.text = talentParts[1];
                upperProLabel.text = talentParts[2];
                levelBelow.text = talentParts[3];
                belowProLabel.text = talentParts[4];
                tianfuName.text = string.Format(HKI18NDefine.XuetongAoyi, talentParts[0]);
            }
        }
    }

    private void EventClick_Peiyang()
    {
        HKXuetongDataManager dataManager = HKSingletonMonoBehaviour<HKXuetongDataManager>.GetInstance();
        // Acts only when an item is selected, has data, and the data manager reports it unlocked.
        if (lastSelectedItem != null && lastSelectedItem.Data != null && dataManager.HasUnlockByData(lastSelectedItem.Data, true))
        {
            table_blood_lineage data = lastSelectedItem.Data;
            int needNum = dataManager.GetNextLevelNeedItem(data.b_type, data.b_index, data.b_level, data.IsReach);
            // For example, owning 4 items against a need of 5 opens the item source tip; owning 5
            // sends the level-up request.
            if (CommonTools.GetHaveNum(data.level_item_id) < needNum)
            {
                CommonTools.ShowItemFromTip(data.level_item_id, needNum);
            }
            else
            {
                HKDebug.Log("107902 send : " + data.b_type + "  ____  " + data.b_index, "g", "HKDEBUG");
                HKRequestManager.getInstance().RequestXuetongUpdateLevel(data.b_type, data.b_index);
            }
        }
    }

    private void EventClick_PropertyBtn()
    {
        if (lastSelectedItem != null && lastSelectedItem.Data != null)
        {
            // The selected record travels as the event payload.
            HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.Xuetong_ShowPropertyDetail, lastSelectedItem.Data);
        }
    }

    public override void OnClose()
    {
        base.OnClose();
        // The line map is kept; only the slot items are rescanned on the next RefershData.
        renleiItemList.Clear();
    }
}
