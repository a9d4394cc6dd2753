/*
 * Lists each distinct star-level bonus row set up for one equipment position, sorted by level. A
 * row is marked as reached when the position's current star level is at least that row's level.
 * Item widgets are pooled in cacheItemList: existing items are reused, extra ones are cloned from
 * the first item and unused ones are hidden, and then the UIGrid is told to reposition.
 * ShowActivate plays the effect on each pooled item whose model level equals the given level.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 圣星计算属性
/// </summary>
public class HKShengXingSingleExtUI : MonoBehaviour
{
    public List<HKShengXingSingleExtItem> cacheItemList;
    public void SetData(int _pos)
    {
        Dictionary<int, table_equip_postion_shengxing> dic = DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>.GetInstance().GetExtDataByPosition(_pos);

        List<table_equip_postion_shengxing> dataList = new List<table_equip_postion_shengxing>();
        foreach (var item in dic.Values)
        {
            // Null entries and repeated rows are left out, so each row appears once.
            if(item != null && !dataList.Contains(item))
            {
                dataList.Add(item);
            }
        }

        // OrderBy is stable, so rows with the same level keep the order they had in the
        // dictionary.
        dataList = dataList.OrderBy(l => { return l.level; }).ToList();

        HKEquipPosition equipPosition = HKSingletonMonoBehaviour<HKEquipPositionDataManager>.GetInstance().GetEquipPosition((HKItemDefine.装备部位)_pos);
        var currentData =  DataBaseManager<HKEquipPositionShengXingManager, table_equip_postion_shengxing>.GetInstance().GetExtData(_pos, equipPosition.starLevel);
        for (int i = 0; i < dataList.Count; i++)
        {
            HKShengXingSingleExtItem item = null;
            if (i < cacheItemList.Count)
            {
                item = cacheItemList[i];
            }
            else
            {
                // Extra items are cloned from the first cached item, so cacheItemList needs at
                // least one entry whenever there are more rows than cached items.
                GameObject model = GameObject.Instantiate(cacheItemList[0].gameObject);
                model.transform.parent = transform;
                model.transform.localScale = Vector3.one;
                item = model.GetComponent<HKShengXingSingleExtItem>();
                cacheItemList.Add(item);
            }

            item.name = i.ToString();
            item.gameObject.SetActive(true);

            // With star level 3, the rows at levels 1, 2 and 3 are marked as reached and the row
            // at level 4 is not.
            item.SetData(dataList[i], equipPosition.starLevel >= dataList[i].level);
        }

        // Hides pooled items left over from an earlier position that had more rows.
        for (int i = dataList.Count; i < cacheItemList.Count; i++)
        {
            cacheItemList[i].gameObject.SetActive(false);
        }

        GetComponent<UIGrid>().repositionNow = true;

    }
    public void ShowActivate(int _level)
    {
        for (int i = 0; i < cacheItemList.Count; i++)
        {
            if(cacheItemList[i].model.level == _level)
            {
                cacheItemList[i].ShowEffect();
            }
        }
    }
}
