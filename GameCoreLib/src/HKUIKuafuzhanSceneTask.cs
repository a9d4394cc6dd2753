/*
 * Builds the scrolling task list for this scene panel. Open makes the panel visible and calls
 * SetData, which turns the table on and runs SetTable. SetTable takes every task model in the data
 * manager's task dictionary and adds one newly built boss-refresh model. It sorts them, then fills
 * a pool of item instances that is reused between calls. Clicking an item opens the boss reward
 * window, but only for the boss-refresh entry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class HKUIKuafuzhanSceneTask : HKUIKuafuzhanSceneWinBase
{
    public UITable tableTask;
    public GameObject taskItemPrefab;

    private List<HKUIKuafuzhanSceneTaskItem> taskItems = new List<HKUIKuafuzhanSceneTaskItem>();


    public override void Init()
    {
        // The table stays hidden until SetData first runs.
        tableTask.gameObject.SetActive(false);
    }

    public override void Open()
    {
        gameObject.SetActive(true);
        SetData();
    }

    public override void Close()
    {
        gameObject.SetActive(false);
    }

    public void SetData()
    {
        tableTask.gameObject.SetActive(true);
        SetTable();
    }

    public void SetTable()
    {
        List<HKKuafuzhanTaskModelBase> datas = HKSingletonMonoBehaviour<HKKuafuzhanDataManager>.GetInstance().taskDic.Values.ToList();
        // The boss-refresh entry is rebuilt on every call, so its InitData state is always
        // current.
        HKKuafuzhanTaskModelBossReresh bossReresh = new HKKuafuzhanTaskModelBossReresh();
        bossReresh.InitData();
        datas.Add(bossReresh);
        if (datas.Count > 1)
        {
            // The second OrderBy becomes the primary key, and LINQ ordering is stable. Unfinished
            // tasks (false) therefore come before finished ones, and each group keeps taskType
            // order.
            datas = datas.OrderBy(l => l.taskType).OrderBy(l => l.IsTaskOver()).ToList();
        }


        for (int i = 0; i < datas.Count; i++)
        {

            HKUIKuafuzhanSceneTaskItem item = null;
            // Items are pooled by index: existing instances are reused, and new ones are only
            // created when the list has grown.
            if (taskItems.Count > i)
            {
                item = taskItems[i];
            }
            else
            {
                GameObject go = GameObject.Instantiate(taskItemPrefab);
                item = go.GetComponent<HKUIKuafuzhanSceneTaskItem>();
                item.transform.parent = tableTask.transform;
                item.transform.localPosition = Vector3.zero;
                item.transform.localScale = Vector3.one;
                // The click handler is attached once, when the instance is created, so reuse never
                // stacks handlers.
                UIEventListener.Get(item.gameObject).onClick = OnItemClick;
                taskItems.Add(item);
            }
            item.gameObject.SetActive(true);
            item.SetData(datas[i]);
        }

        //隐藏多余的道具item
        if (taskItems.Count > datas.Count)
        {
            // Pooled items past the current data count stay in the pool but are hidden.
            for (int i = datas.Count, count = taskItems.Count; i < count; i++)
            {
                taskItems[i].gameObject.SetActive(false);
            }
        }
        // Reposition runs after all activation changes so the table lays out only the visible
        // rows.
        tableTask.Reposition();
    }

    private void OnItemClick(GameObject go)
    {
        HKUIKuafuzhanSceneTaskItem item = go.GetComponent<HKUIKuafuzhanSceneTaskItem>();
        // Clicks on any other task type do nothing.
        if (item.GetCurrModel().taskType == HKKuafuzhanDefine.TaskType.bossReresh)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.KuafuzhanBossRewardWindow, false);
        }
    }
}
