/*
 * Keeps the client-side rift state for each rift type: entries used, per-boss kill and
 * revive-reminder records, task progress counters and the ids of claimed task rewards. Setting an
 * entry count triggers the matching red-dot refresh in HKRiftRedManager, which reads the remaining
 * entries back through GetCurrVipLastEnterNum. HKRiftDefine.GetRiftBossState asks MonsterIsKilled
 * whether a boss is down. GetTasksByType turns config rows into UI task models by joining them
 * with the progress counters and the claimed-id list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static HKRiftDefine;

public class HKRiftDataManager : HKSingletonMonoBehaviour<HKRiftDataManager> {
  /// <summary>
  /// Entries used per rift type; a type with no key reads as 0 through GetEnterNum.
  /// </summary>
  public Dictionary<HKRiftDefine.RiftType, int> enterNum = new Dictionary<HKRiftDefine.RiftType, int>();
  /// <summary>
  /// Kill records keyed first by rift type, then by boss config id.
  /// </summary>
  private Dictionary<HKRiftDefine.RiftType, Dictionary<int, HKRiftKilledModel>> killedModels = new Dictionary<HKRiftDefine.RiftType, Dictionary<int, HKRiftKilledModel>>();
  private Dictionary<HKRiftDefine.RiftType, HKRiftTaskData> riftTaskDatas = new Dictionary<HKRiftDefine.RiftType, HKRiftTaskData>();
  /// <summary>
  /// Task ids whose rewards have been claimed; ChangeReceiveTask appends without a duplicate check,
  /// and lookups are linear Contains calls.
  /// </summary>
  private List<int> listReceiveReward = new List<int>();
  public int defaultShowId = -1;
  public int enterId;

  /// <summary>
  /// Resets entry counts, kill records, task counters and defaultShowId, while listReceiveReward
  /// and enterId keep their values.
  /// </summary>
  public void ClearData() {
    this.enterNum.Clear();
    this.killedModels.Clear();
    this.riftTaskDatas.Clear();
    this.defaultShowId = -1;
  }

  /// <summary>
  /// Overwrites rather than adds, then refreshes the red dot for that rift type so it reflects the
  /// new count.
  /// </summary>
  public void SetEnterNum(HKRiftDefine.RiftType _riftType, int _enterNum) {
    if (!this.enterNum.ContainsKey(_riftType)) {
      this.enterNum.Add(_riftType, _enterNum);
    } else {
      this.enterNum[_riftType] = _enterNum;
    }
    if (_riftType == HKRiftDefine.RiftType.RiftWin) {
      HKRiftRedManager.RefershRiftRed();
    } else if (_riftType == HKRiftDefine.RiftType.RiftInfernalWin) {
      HKRiftRedManager.RefershRiftInfernalRed();
    } else if (_riftType == HKRiftDefine.RiftType.RiftNobleWin) {
      HKRiftRedManager.RefershRiftNobleRed();
    }
  }

  public int GetEnterNum(HKRiftDefine.RiftType _riftType) {
    if (this.enterNum.ContainsKey(_riftType)) {
      return this.enterNum[_riftType];
    }
    return 0;
  }

  public void ClearEnterNum() {
    this.enterNum.Clear();
  }

  /// <summary>
  /// Remaining entries are the VIP-level cap minus entries used, e.g. cap 5 and 3 used returns 2;
  /// the result goes negative if used exceeds the cap, and types outside the three known ones fall
  /// back to the Rift style cap.
  /// </summary>
  public int GetCurrVipLastEnterNum(HKRiftDefine.RiftType _riftType, out int currVIPMaxNum) {
    HKBuySpConfirmUI.styleTypeDefine _name = HKBuySpConfirmUI.styleTypeDefine.Rift;
    if (_riftType == HKRiftDefine.RiftType.RiftWin) {
      _name = HKBuySpConfirmUI.styleTypeDefine.Rift;
    } else if (_riftType == HKRiftDefine.RiftType.RiftInfernalWin) {
      _name = HKBuySpConfirmUI.styleTypeDefine.RiftInfernal;
    } else if (_riftType == HKRiftDefine.RiftType.RiftNobleWin) {
      _name = HKBuySpConfirmUI.styleTypeDefine.RiftNoble;
    }
    currVIPMaxNum = DataBaseManager<HKVipDataManager, table_vip>.GetInstance().GetBuyMaxTimeByCurrLevel(_name);
    int value = currVIPMaxNum - this.GetEnterNum(_riftType);
    return value;
  }

  /// <summary>
  /// Stores the caller's dictionary reference itself, so later ChangeReviveRemind calls modify that
  /// same dictionary.
  /// </summary>
  public void SetKilledList(HKRiftDefine.RiftType _riftType, Dictionary<int, HKRiftKilledModel> _killedModels) {
    if (!this.killedModels.ContainsKey(_riftType)) {
      this.killedModels.Add(_riftType, _killedModels);
    } else {
      this.killedModels[_riftType] = _killedModels;
    }
  }

  /// <summary>
  /// While the Infernal activity is closed, every Infernal boss reports as killed; otherwise a
  /// missing type or id means not killed, and a present record is killed only while its cooldown
  /// has seconds left.
  /// </summary>
  public bool MonsterIsKilled(table_liexi_boss_config _data) {
    var type = (HKRiftDefine.RiftType)_data.type;
    if (type == HKRiftDefine.RiftType.RiftInfernalWin) {
      if (!HKSingletonMonoBehaviour<HKActivityNetDataManager>.GetInstance().ActivityIsOpen(AvirityTypeDefine.Infernal)) {
        return true;
      }
    }
    if (!this.killedModels.ContainsKey(type)) {
      return false;
    }
    if (!this.killedModels[type].ContainsKey(_data.id)) {
      return false;
    }
    return this.killedModels[type][_data.id].IsKilled;
  }

  public HKRiftKilledModel GetKilledModelById(table_liexi_boss_config _data) {
    var type = (HKRiftDefine.RiftType)_data.type;
    if (!this.killedModels.ContainsKey(type)) {
      return null;
    }
    if (!this.killedModels[type].ContainsKey(_data.id)) {
      return null;
    }
    return this.killedModels[type][_data.id];
  }

  /// <summary>
  /// Does nothing for a rift type with no kill dictionary yet; a new record created here has cdTime
  /// 0, so it reads as not killed but still carries the reminder flag.
  /// </summary>
  public void ChangeReviveRemind(int _configId, bool _setRemind) {
    var unit = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetDataById(_configId);
    var type = (HKRiftDefine.RiftType)unit.type;
    if (!this.killedModels.ContainsKey(type)) {
      return;
    }
    if (this.killedModels[type].ContainsKey(_configId)) {
      this.killedModels[type][_configId].setReviveRemind = _setRemind;
    } else {
      var data = new HKRiftKilledModel();
      data.id = _configId;
      data.setReviveRemind = _setRemind;

      this.killedModels[type].Add(data.id, data);
    }
  }

  public bool GetSetReviveRemindState(table_liexi_boss_config _data) {
    var type = (HKRiftDefine.RiftType)_data.type;
    if (!this.killedModels.ContainsKey(type)) {
      return false;
    }
    if (!this.killedModels[type].ContainsKey(_data.id)) {
      return false;
    }
    return this.killedModels[type][_data.id].setReviveRemind;
  }

  /// <summary>
  /// Replaces both collections with the caller's references instead of merging into the current
  /// ones.
  /// </summary>
  public void SetTaskData(Dictionary<HKRiftDefine.RiftType, HKRiftTaskData> _dic, List<int> taskList) {
    this.riftTaskDatas = _dic;
    this.listReceiveReward = taskList;
  }

  /// <summary>
  /// Creates zeroed task data on first access, so callers never get null, and a plain read can add
  /// an entry.
  /// </summary>
  public HKRiftTaskData GetTaskData(HKRiftDefine.RiftType _type) {
    if (!this.riftTaskDatas.ContainsKey(_type)) {
      this.riftTaskDatas.Add(_type, new HKRiftTaskData());
    }
    return this.riftTaskDatas[_type];
  }

  /// <summary>
  /// Progress is chosen by task_type: 1 uses dayKilledNum, 2 personalLeijiNum, 3 allLeijiNum, and
  /// any other value leaves progress at 0.
  /// </summary>
  public HKUIRiftTaskModel GetTaskModel(table_task_lxlz _data) {
    var unit = new HKUIRiftTaskModel();
    unit.data = _data;
    var taskdata = this.GetTaskData((HKRiftDefine.RiftType)_data.task_lx_type);
    unit.isReceive = this.listReceiveReward.Contains(_data.task_id);
    if (_data.task_type == 1) {
      unit.progress = taskdata.dayKilledNum;
    } else if (_data.task_type == 2) {
      unit.progress = taskdata.personalLeijiNum;
    } else if (_data.task_type == 3) {
      unit.progress = taskdata.allLeijiNum;
    }
    return unit;
  }

  public List<HKUIRiftTaskModel> GetTasksByType(HKRiftDefine.RiftType _riftType, HKRiftDefine.RiftWinTipType _type) {
    var datas = DataBaseManager<HKTasklxlzDataManager, table_task_lxlz>.GetInstance().GetDatasByType((int)_riftType, (int)_type);
    var results = new List<HKUIRiftTaskModel>();
    for (int i = 0; i < datas.Count; i++) {
      results.Add(this.GetTaskModel(datas[i]));
    }
    return results;
  }

  /// <summary>
  /// Overwrites all three counters at once; the task data is created first if that type had none.
  /// </summary>
  public void ChangeTaskKillNum(HKRiftDefine.RiftType _type, int _dayKilledNum, int _personalLeijiNum, int _allLeijiNum) {
    var taskdata = this.GetTaskData(_type);
    taskdata.dayKilledNum = _dayKilledNum;
    taskdata.personalLeijiNum = _personalLeijiNum;
    taskdata.allLeijiNum = _allLeijiNum;
  }

  /// <summary>
  /// Only allLeijiNum changes; the other two counters keep their values.
  /// </summary>
  public void ChangeTaskAllLeijiNum(HKRiftDefine.RiftType _type, int _allLeijiNum) {
    var taskdata = this.GetTaskData(_type);
    taskdata.allLeijiNum = _allLeijiNum;
  }

  /// <summary>
  /// Records the claim so the next GetTaskModel for this id sets isReceive to true.
  /// </summary>
  public void ChangeReceiveTask(int _taskId) {
    var data = DataBaseManager<HKTasklxlzDataManager, table_task_lxlz>.GetInstance().GetDataById(_taskId);
    var taskData = this.GetTaskData((HKRiftDefine.RiftType)data.task_lx_type);
    this.listReceiveReward.Add(_taskId);
  }

  /// <summary>
  /// Stores the boss config id tied to the scene, looked up by scene id.
  /// </summary>
  public void EnterScene(int _sceneId) {
    var unit = DataBaseManager<HKLiexiBossConfigDataManager, table_liexi_boss_config>.GetInstance().GetDataBySceneId(_sceneId);
    this.enterId = unit.id;
  }
}
