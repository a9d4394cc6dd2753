/*
 * Groups instance_stars_box rows into six dictionaries keyed by chapter id, one for each box_type
 * 0, 1 or 2 combined with whether the row's difficulty equals DFFICULTYLABEL.EXPERT. It serves
 * chapter lists, id lookups and a progress-bar fraction from them. LoadTableData fills the
 * dictionaries and GetBoxData picks one using the same box_type and difficulty rules, so the two
 * switches must stay in step. Queries only read the dictionaries, so they find nothing until a
 * load has run.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[DataManager(DataManagerAttribute.Instance_Stars_Box)]
public class HKInstanceStarBoxDataManager : DataBaseManager<HKInstanceStarBoxDataManager, table_instance_stars_box>
{

    /// <summary>
    /// Holds box_type 0 rows whose difficulty is not EXPERT; GetSliderValue reads its star
    /// thresholds from this group or its hard counterpart.
    /// </summary>
    public Dictionary<int, List<table_instance_stars_box>> instanceStarsBoxDic = new Dictionary<int, List<table_instance_stars_box>>();

    /// <summary>
    /// fanpaiBoxDic holds box_type 2 rows and passInstanceBoxDic holds box_type 1 rows, both only
    /// for difficulties other than EXPERT.
    /// </summary>
    public Dictionary<int, List<table_instance_stars_box>> fanpaiBoxDic = new Dictionary<int, List<table_instance_stars_box>>();
    public Dictionary<int, List<table_instance_stars_box>> passInstanceBoxDic = new Dictionary<int, List<table_instance_stars_box>>();

    /// <summary>
    /// These three hold the same groupings for rows whose difficulty equals EXPERT.
    /// </summary>
    public Dictionary<int, List<table_instance_stars_box>> hardInstanceStarsBoxDic = new Dictionary<int, List<table_instance_stars_box>>();
    public Dictionary<int, List<table_instance_stars_box>> hardFanpaiBoxDic = new Dictionary<int, List<table_instance_stars_box>>();
    public Dictionary<int, List<table_instance_stars_box>> hardPassInstanceBoxDic = new Dictionary<int, List<table_instance_stars_box>>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        // Cleared before the base load so a reload rebuilds the lists instead of appending
        // duplicates.
        instanceStarsBoxDic.Clear();
        fanpaiBoxDic.Clear();
        passInstanceBoxDic.Clear();

        hardInstanceStarsBoxDic.Clear();
        hardFanpaiBoxDic.Clear();
        hardPassInstanceBoxDic.Clear();
        base.LoadTableData(_tableName, _typeFullName);
        List<table_instance_stars_box> tempList = null;
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_instance_stars_box data = rawDatas[i];
            Dictionary<int, List<table_instance_stars_box>> tempBoxDic = null;
            // A row with any box_type other than 0, 1 or 2 gets no dictionary and is skipped
            // below.
            switch (data.box_type)
            {
                case 0:
                    if (data.difficulty == (int)DFFICULTYLABEL.EXPERT)
                    {
                        tempBoxDic = hardInstanceStarsBoxDic;
                    }
                    else
                    {
                        tempBoxDic = instanceStarsBoxDic;
                    }
                    break;
                case 1:
                    if (data.difficulty == (int)DFFICULTYLABEL.EXPERT)
                    {
                        tempBoxDic = hardPassInstanceBoxDic;
                    }
                    else
                    {
                        tempBoxDic = passInstanceBoxDic;
                    }
                    break;
                case 2:
                    if (data.difficulty == (int)DFFICULTYLABEL.EXPERT)
                    {
                        tempBoxDic = hardFanpaiBoxDic;
                    }
                    else
                    {
                        tempBoxDic = fanpaiBoxDic;
                    }
                    break;
            }
            if (tempBoxDic == null)
            {
                continue;
            }
            // Within each chapter the list keeps table row order.
            if (tempBoxDic.TryGetValue(data.chapter_id, out tempList))
            {
                tempList.Add(data);
            }
            else
            {
                tempList = new List<table_instance_stars_box>();
                tempList.Add(data);
                tempBoxDic.Add(data.chapter_id, tempList);
            }
        }
    }

    public List<table_instance_stars_box> GetStarsBoxsByChapterId(int _chapterId, int _boxType, int _difficulty)
    {
        List<table_instance_stars_box> resultList = null;
        Dictionary<int, List<table_instance_stars_box>> tempBoxDic = GetBoxData(_boxType, _difficulty);
        // Returns null for an unknown box type or a chapter with no boxes; the list returned is
        // the stored one, so changing it changes the cached data.
        if (tempBoxDic != null && tempBoxDic.TryGetValue(_chapterId, out resultList))
        {

        }
        return resultList;
    }

    /// <summary>
    /// Must match the box_type mapping in LoadTableData; a box type outside 0 to 2 gives null.
    /// </summary>
    private Dictionary<int, List<table_instance_stars_box>> GetBoxData(int _boxType, int _difficulty)
    {
        Dictionary<int, List<table_instance_stars_box>> tempBoxDic = null;
        switch (_boxType)
        {
            case 0:
                if (_difficulty == (int)DFFICULTYLABEL.EXPERT)
                {
                    tempBoxDic = hardInstanceStarsBoxDic;
                }
                else
                {
                    tempBoxDic = instanceStarsBoxDic;
                }
                break;
            case 1:
                if (_difficulty == (int)DFFICULTYLABEL.EXPERT)
                {
                    tempBoxDic = hardPassInstanceBoxDic;
                }
                else
                {
                    tempBoxDic = passInstanceBoxDic;
                }
                break;
            case 2:
                if (_difficulty == (int)DFFICULTYLABEL.EXPERT)
                {
                    tempBoxDic = hardFanpaiBoxDic;
                }
                else
                {
                    tempBoxDic = fanpaiBoxDic;
                }
                break;
        }
        return tempBoxDic;
    }

    public table_instance_stars_box GetStarsBoxById(int _id)
    {
        // Scans box types 0 to 2 with difficulty arguments 1 and 2; GetBoxData only tells EXPERT
        // apart from the rest, so which dictionaries get searched depends on the value of
        // DFFICULTYLABEL.EXPERT. The first box with the id wins, and a miss logs and returns null.
        for (int i = 0; i <= 2; i++)
        {
            for (int j = 1; j <= 2; j++)
            {
                Dictionary<int, List<table_instance_stars_box>> tempBoxDic = GetBoxData(i, j);
                if (tempBoxDic == null)
                {
                    continue;
                }
                int[] chapterIds = tempBoxDic.Keys.ToArray();
                for (int k = 0; k < chapterIds.Length; k++)
                {
                    List<table_instance_stars_box> boxList = tempBoxDic[chapterIds[k]];
                    for (int m = 0; m < boxList.Count; m++)
                    {
                        table_instance_stars_box boxData = boxList[m];
                        if (boxData.id == _id)
                        {
                            return boxData;
                        }
                    }
                }
            }
        }
        HKMyDebug.getInstance().log("没找到关卡宝箱 boxid = " + _id);
        return null;
    }

    public float GetSliderValue(int _id, int _star, int _difficulty)
    {
        float n = 0;
        // _id serves as the chapter id, and only box type 0 is read.
        List<table_instance_stars_box> list = GetStarsBoxsByChapterId(_id, 0, _difficulty);
        if (list != null)
        {
            int start = _star;
            int total = 0;
            // Takes the largest need_stars among the entries after the first as the full-bar
            // value.
            for (int i = 1; i < list.Count; i++)
            {
                if (total < list[i].need_stars)
                {
                    total = list[i].need_stars;
                }
            }
            // For example, 9 stars against a largest need of 30 gives 0.3, which the offset below
            // raises to 0.37; 30 stars gives 1.07 before clamping, and zero stars stays at zero.
            n = start / (total * 1.0f);

            //这里为了让数值在进度条显示正确的宝箱位置，特此加了额外偏移量
            if (n > 0)
            {
                n += 0.07f;
            }

            // Clamps after the offset so a full or overfull star count shows exactly 1.
            if (n > 1)
            {
                n = 1;
            }
        }
        return n;
    }
}
