/*
 * Keeps an integer state per bounty task id, seeded from the bounty table and changed through
 * UpdateTask. InitWithData adds one entry at state 0 for each table key. UpdateTask writes the new
 * state, and for a task whose target_type is not 1 it recomputes every target_type 1 task in the
 * same chapter via GetChapterTaskState. A global event is sent only while the bounty module is
 * open. After ClearData, InitWithData must run again before UpdateTask accepts any id.
 */
using System.Collections.Generic;
using XLua;

/// <summary>
/// 悬赏任务管理器
/// </summary>
[Hotfix]
public class HKTaskXuanShangNetManager : HKSingletonMonoBehaviour<HKTaskXuanShangNetManager>
{
    /// <summary>
    /// Task id to state; ids missing here are ignored by UpdateTask and read as 0 by GetTaskState.
    /// </summary>
    private Dictionary<int, int> m_xuanshangTaskDic = new Dictionary<int, int>();

    public HKTaskXuanShangNetManager()
    {
    }

    public void InitWithData()
    {
        // Clearing first lets this run again without Add throwing on a key that is already
        // present.
        m_xuanshangTaskDic.Clear();

        foreach (int keyId in DataBaseManager<HKTaskXuanShangManager, table_task_xuanshang>.GetInstance().taskXuanShangDic.Keys)
        {
            m_xuanshangTaskDic.Add(keyId, 0);
        }
    }

    public void UpdateTask(int _taskId, int _state)
    {
        // Ids not seeded by InitWithData are dropped silently, with no event sent.
        if (m_xuanshangTaskDic.ContainsKey(_taskId))
        {
            //将这个任务的状态改为更新的状态
            m_xuanshangTaskDic[_taskId] = _state;

            table_task_xuanshang xuanshangTab = DataBaseManager<HKTaskXuanShangManager, table_task_xuanshang>.GetInstance().GetXuanShangModel(_taskId);
            //如果更新的不是剧情任务类型，那么需要遍历同章节的悬赏任务，重新计算剧情悬赏任务的状态
            if (xuanshangTab.target_type != 1)
            {
                //获取悬赏章节的总状态
                int chapterState = GetChapterTaskState(xuanshangTab.chapter_id);
                //获取章节悬赏任务，对相关的剧情任务的状态进行修改
                List<table_task_xuanshang> tabList = DataBaseManager<HKTaskXuanShangManager, table_task_xuanshang>.GetInstance().GetXuanShangModelsByChapterId(xuanshangTab.chapter_id);
                for (int i = 0; i < tabList.Count; i++)
                {
                    table_task_xuanshang tempTab = tabList[i];
                    if (tempTab.target_type == 1)
                    {
                        // Story tasks take the chapter state whatever their own state was.
                        m_xuanshangTaskDic[tempTab.id] = chapterState;
                    }
                }
            }

            //判断悬赏模块是否已经开启.如果开启了,则需要直接通知UI刷新
            var isOpen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Task_XuanShang);
            if (isOpen)
            {
                //通知悬赏任务系统,悬赏任务状态更新
                HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.TaskXuanShang_StateBack, _taskId);
            }
        }
    }

    public int GetTaskState(int _taskId)
    {
        int taskState = 0;
        // On a miss, TryGetValue sets taskState to 0, so unknown ids report state 0.
        if (m_xuanshangTaskDic.TryGetValue(_taskId, out taskState))
        {

        }

        return taskState;
    }

    public int GetChapterTaskState(int _chapterId)
    {
        // Example: a story task at 2 returns 2 at once; otherwise any other task at 0 gives 0; if
        // every other task is nonzero the result stays 1.
        int chapterTaskState = 1;
        List<table_task_xuanshang> tabList = DataBaseManager<HKTaskXuanShangManager, table_task_xuanshang>.GetInstance().GetXuanShangModelsByChapterId(_chapterId);
        //首先遍历所有的章节剧情任务，如果有任务的状态为1或2，那么需要将章节的状态置为它的状态然后跳出
        //注意：不正常的情况下，不会存在多个章节剧情任务的状态不一样，这时会将state取值为最靠前的状态
        for (int i = 0; i < tabList.Count; i++)
        {
            table_task_xuanshang tab = tabList[i];
            if (m_xuanshangTaskDic.ContainsKey(tab.id) && tab.target_type == 1)
            {
                if (m_xuanshangTaskDic[tab.id] == 1 || m_xuanshangTaskDic[tab.id] == 2)
                {
                    chapterTaskState = m_xuanshangTaskDic[tab.id];
                    return chapterTaskState;
                }
            }
        }
        //如果剧情任务没有将章节的状态置为1或2，那么遍历所有的章节悬赏任务，有状态为0的任务时章节状态为0
        for (int i = 0; i < tabList.Count; i++)
        {
            table_task_xuanshang tab = tabList[i];
            if (tab.target_type != 1 && m_xuanshangTaskDic.ContainsKey(tab.id) && m_xuanshangTaskDic[tab.id] == 0)
            {
                chapterTaskState = 0;
                break;
            }
        }


        return chapterTaskState;
    }

    public void ClearData()
    {
        m_xuanshangTaskDic.Clear();
    }
}
