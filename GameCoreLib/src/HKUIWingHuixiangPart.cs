/*
 * Fills a scrolling grid with one item per huixiang entry of the wing held by the parent view,
 * reusing item objects already under the grid. RefershData reads the wing from the parent, and
 * SetListData then rebuilds the cache from the grid's children. It binds entries to cached items
 * by index, instantiates the template for any shortfall and hides leftovers. Last, it asks the
 * grid to reposition and the scroll view to reset.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCoreLib;



public class HKUIWingHuixiangPart : HKUIWingPartBase
{
    public UIGrid huixiangGrid;
    public GameObject huixiangCloneObject;

    /// <summary>
    /// 当前翅膀数据
    /// </summary>
    private HKWingItemData wingData= null;

    public override void RefershData()
    {
        base.RefershData();
        //通过父类获取数据
        wingData = (parentWin as HKUIWingHuixiangView).wingData;
        if (null == wingData) return;

        SetListData();

    }

    private void SetListData()
    {        
        //将汇象滚动视图格子的缓存清空
        ClearHuixiangGrid2Cache();
        //获取汇象数据
        List<HKWingHuixiangItemData> huixiangItemDataList = HKSingletonMonoBehaviour<HKWingDataManager>.GetInstance().GetHuixiangItemDataListByWingId(wingData.Id);

        //生成汇象
        for (int i = 0; i < huixiangItemDataList.Count; i++)
        {

            HKUIWingHuixiangItem scItem = null;
            // Items are reused by index: with 5 cached items and 3 entries, items 0 to 2 are
            // rebound and 3 to 4 are hidden below; with 7 entries, 5 are reused and 2 are
            // instantiated.
            if (cacheHuixiangItemsList.Count > i)
            {
                scItem = cacheHuixiangItemsList[i];
            }
            else
            {
                GameObject obj = GameObject.Instantiate<GameObject>(huixiangCloneObject);
                obj.transform.parent = huixiangGrid.transform;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                scItem = obj.GetComponent<HKUIWingHuixiangItem>();
                cacheHuixiangItemsList.Add(scItem);
            }

            scItem.gameObject.SetActive(true);
            scItem.name = i.ToString();
            scItem.SetData(wingData.Id, huixiangItemDataList[i]);
            huixiangInList.Add(scItem);
        }

        //对缓存的格子处理（隐藏没有使用到的缓存格子）
        for (int i = huixiangItemDataList.Count; i < cacheHuixiangItemsList.Count; i++)
        {
            cacheHuixiangItemsList[i].gameObject.SetActive(false);
        }

        //对格子做一个调整，且将滚动视图回滚到起始位置
        huixiangGrid.repositionNow = true;
        // The grid's direct parent must carry a UIScrollView, else GetComponent returns null here.
        huixiangGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }


    private List<HKUIWingHuixiangItem> cacheHuixiangItemsList = new List<HKUIWingHuixiangItem>();


    /// <summary>
    /// 清理汇象滚动视图的格子的缓存
    /// </summary>
    private void ClearHuixiangGrid2Cache()
    {
        // Cleared first so the cache mirrors only the grid's current children that carry an
        // HKUIWingHuixiangItem.
        cacheHuixiangItemsList.Clear();
        //之前有缓存格子的话就重新激活使用
        for (int i = 0; i < huixiangGrid.GetChildList().Count; i++)
        {
            Transform childTF = huixiangGrid.GetChildList()[i];
            GameObject go = childTF.gameObject;
            if (null == go)
                continue;
            HKUIWingHuixiangItem scItem = go.GetComponent<HKUIWingHuixiangItem>();

            if (null == scItem)
                continue;
            cacheHuixiangItemsList.Add(scItem);
        }
    }

    //已经显示出来的汇象格子
    private List<HKUIWingHuixiangItem> huixiangInList = new List<HKUIWingHuixiangItem>();
}
