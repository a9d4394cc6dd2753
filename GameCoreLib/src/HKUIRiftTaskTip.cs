/*
 * Rift tip panel listing the tasks of the current rift and tip type, with a header counting boss
 * kills. The header shows today's personal kills, personal total or server-wide total, chosen by
 * currTipType. OnOpen runs the base setup and then fills the panel. ReceiveBack rebuilds the list
 * after a task is claimed, but only while the panel is active and the task belongs to this tip
 * type.
 */
using UnityEngine;
using System.Linq;

public class HKUIRiftTaskTip : HKUIRiftTipBase
{
    public UILabel labelKilledNum;

    public AdvenceListContent m_wrap;
    public UILabel labelNoGetMsg;

    public override void OnOpen(HKRiftDefine.RiftType _type, HKRiftDefine.RiftWinTipType _tipType)
    {
        base.OnOpen(_type, _tipType);
        SetData();
    }

    public override void OnClose()
    {
        base.OnClose();
    }

    public void SetData()
    {
        var data = HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().GetTaskData(currType);
        if (currTipType == HKRiftDefine.RiftWinTipType.personalDailyTip)
            labelKilledNum.text = string.Format("Boss Killed Today: {0}",data.dayKilledNum);
        else if (currTipType == HKRiftDefine.RiftWinTipType.personalLeijiTip)
            labelKilledNum.text = string.Format("Acc. Boss Killed{0}",data.personalLeijiNum);
        else if (currTipType == HKRiftDefine.RiftWinTipType.allLeijiTip)
            labelKilledNum.text = string.Format("All-server Acc. Boss Killed: {0}",data.allLeijiNum);
        else
            labelKilledNum.text = string.Empty;
        SetList();
    }
    private void SetList()
    {
        var _list = HKSingletonMonoBehaviour<HKRiftDataManager>.GetInstance().GetTasksByType(currType, currTipType);
        if (_list.Count > 0)
        {
            // Each OrderBy re-sorts the whole sequence stably, so the last key dominates. The
            // resulting order is claimable tasks first, then unreceived before received, then by
            // task_id.
            var result = _list.OrderBy(l => l.data.task_id).OrderBy(l=>l.isReceive).OrderByDescending(l=>l.isCanReceive).ToList();
            _list = result;
        }
        m_wrap.setData(_list.ConvertAll(l=> (object)l));
        // The "none" message shows only when the list is empty.
        CommonTools.SetActive(labelNoGetMsg, _list.Count == 0);
    }
    public void ReceiveBack(int _taskId)
    {
        if (!this.gameObject.activeInHierarchy)
        {
            return;
        }
        var data = DataBaseManager<HKTasklxlzDataManager, table_task_lxlz>.GetInstance().GetDataById(_taskId);
        // Claims for an unknown task or another tip type leave the list untouched.
        if (null == data || (HKRiftDefine.RiftWinTipType)data.task_type != currTipType)
            return;
        SetList();
    }
}
