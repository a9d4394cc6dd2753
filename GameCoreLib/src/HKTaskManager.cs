/*
 * Keeps the player's open quests in a dictionary keyed by task id, filled and pruned by
 * UpdateTaskObjective. That method creates an objective the first time an id is seen and applies
 * state and progress. It removes the quest once it is FINISHED, and saves the newest finished main
 * quest per hero in config. The query methods scan the dictionary and return the first match found
 * while enumerating. QuickTask picks a quest and either opens the strengthen window, broadcasts a
 * move event, or calls NpcDialogue. NpcDialogue loads a plot level whose trap callback accepts the
 * quest, enters an instance or submits progress, using the shared m_currentTaskId and
 * m_taskIdWithNpc.
 */
using CatLib;
using ElnoDex;
using System.Collections.Generic;
using UnityEngine;

public class HKTaskManager : HKSingletonMonoBehaviour<HKTaskManager>
{
	/// <summary>
	/// Holds only quests that are not FINISHED: UpdateTaskObjective removes an entry as soon as its
	/// state becomes FINISHED, and ClearData empties it.
	/// </summary>
	public Dictionary<int, HKTaskObjective> m_taskDic = new Dictionary<int, HKTaskObjective>();

	public HKTaskObjective m_finishTaskObjective;

	/// <summary>
	/// Set to true when NpcDialogue opens the plot dialog, and back to false when the trap callback
	/// reports index 2.
	/// </summary>
	public bool m_talkWithSomethingOfTask;

	/// <summary>
	/// The quest the player is acting on. QuickTask and NpcDialogue(-1) set it, and the trap
	/// callback reads it when it fires, not when it is registered.
	/// </summary>
	public int m_currentTaskId;

	/// <summary>
	/// Only set while it is 0, so it keeps the first quest that started NPC dialogue. It is reset
	/// by the callback's index 2 submit or by ClearTaskDataWithNpc.
	/// </summary>
	private int m_taskIdWithNpc = 0;

	private void Start()
	{
	}

	public static int NewestFinishMainTaskId
	{
		get
		{
			// The config key is prefixed with the hero id, so each hero keeps its own value. It
			// defaults to 0 when unset.
			return App.Make<IConfigManager>().Get(HKSpriteManager.heroId + "NewestFinishMainTaskId", 0);
		}
		set
		{
			App.Make<IConfigManager>().Set(HKSpriteManager.heroId + "NewestFinishMainTaskId", value);
			// The global event fires only when the stored id equals
			// HKTaskDataManager.m_popupRecharge.
			if (value == HKTaskDataManager.m_popupRecharge)
			{
				IEventComponent eventComponent = App.Make<IEventComponent>();
				eventComponent.SendGlobleEvent(HKDispatcherEventDefine.Globle_NewestFinishMainTaskId, value);
			}
		}
	}

	/// <summary>
	/// Ignores ids already present. If the table has no row, it logs and adds nothing, so the
	/// following GetTaskById returns null and UpdateTaskObjective does nothing more. Every quest is
	/// built as HKTaskTypeObjectTotal.
	/// </summary>
	private void AddTaskObjective(int _taskId)
	{
		if (!m_taskDic.ContainsKey(_taskId))
		{
			table_task dataById = DataBaseManager<HKTaskDataManager, table_task>.GetInstance().GetDataById(_taskId);
			if (dataById == null)
			{
				Debug.LogError("table_task 查找失败 看看任务类型是不是配错了 id = " + _taskId);
				return;
			}
			HKTaskObjective hKTaskObjective = null;
			hKTaskObjective = new HKTaskTypeObjectTotal(_taskId);
			if (hKTaskObjective != null)
			{
				m_taskDic.Add(_taskId, hKTaskObjective);
			}
		}
	}

	public HKTaskObjective GetTaskById(int _taskId)
	{
		HKTaskObjective value;
		if (m_taskDic.TryGetValue(_taskId, out value))
		{
			return value;
		}
		HKDebug.Log("获取任务实例失败：" + _taskId);
		return null;
	}

	public bool GetBianShenObjective()
	{
		HKTaskObjective value;
		// True only when quest 1012 is in the dictionary and UNFINISHED. Otherwise it logs and
		// returns false.
		if (m_taskDic.TryGetValue(1012, out value) && value.m_taskState == HKTaskDefine.HKTaskState.UNFINISHED)
		{
			return true;
		}
		HKDebug.Log("获取任务实例失败：" + 1012);
		return false;
	}

	public string GetTaskProgressStr(HKTaskObjective _taskObjective)
	{
		if (_taskObjective == null)
		{
			return string.Empty;
		}
		var taskObjective = _taskObjective;
		table_task taskData = taskObjective.m_taskJsonData;
		// Progress 3 of a total of 5 gives "[FFFFFFFF]  (3/5)[-]", the count wrapped in colour
		// tags.
		return string.Format("[FFFFFFFF]  ({0}/{1})[-]", taskObjective.m_progress, taskData.local_progressTotal);
	}

	public void SendTaskProgress(int _taskTargetId = 0)
	{
		HKDebug.LogBlue("发送任务 id = " + m_currentTaskId + " 目标id = " + _taskTargetId);
		// target_conditions must be "target#count"; any other shape is skipped. Only one submit is
		// sent, and it uses the quest that matched.
		foreach (HKTaskObjective value in m_taskDic.Values)
		{
			string[] array = value.m_taskJsonData.target_conditions.Split('#');
			if (array.Length != 2)
			{
				continue;
			}
			// The part before '#' must be an integer, or int.Parse throws. For example, "205#3"
			// matches target 205.
			int num = int.Parse(array[0]);
			if (num == _taskTargetId)
			{
				HKRequestManager.getInstance().TaskProgressSubmit(value.m_taskId);
				break;
			}
		}
	}

	public HKTaskObjective GetNewesTaskData()
	{
		// Finished quests are already removed, so this yields the main-line quest found first that
		// is CanAccept, UNFINISHED or NoSubmit.
		foreach (HKTaskObjective value in m_taskDic.Values)
		{
			if (value.m_taskJsonData.local_task_type == HKTaskDefine.HKTaskType.MainLine && value.m_taskState != HKTaskDefine.HKTaskState.FINISHED)
			{
				HKDebug.Log("主线 " + value.m_taskId + " 状态 " + value.m_taskState);
				return value;
			}
		}
		return null;
	}

	public int GetNewestMainTaskId()
	{
		HKTaskObjective newesTaskData = GetNewesTaskData();
		if (newesTaskData == null)
		{
			// -1 means no main-line quest is open.
			return -1;
		}
		return newesTaskData.m_taskId;
	}

	public HKTaskObjective GetMainTaskObjectiveOfInstanceBylId(int _instanceModelId)
	{
		foreach (HKTaskObjective value in m_taskDic.Values)
		{
			// All four conditions must hold: same instance id, main line, a quest that enters an
			// instance, and not finished.
			if (value.m_taskJsonData.instance_id == _instanceModelId && value.m_taskJsonData.local_task_type == HKTaskDefine.HKTaskType.MainLine && value.m_taskJsonData.IsEnterInatance() && value.m_taskState != HKTaskDefine.HKTaskState.FINISHED)
			{
				HKDebug.Log("主线 " + value.m_taskId + " 状态 " + value.m_taskState);
				return value;
			}
		}
		return null;
	}

	public bool HaveNoCommitTask_ByType(HKTaskDefine.HKTaskType _taskType)
	{
		foreach (HKTaskObjective value in m_taskDic.Values)
		{
			// NoSubmit means the target is reached but the quest is not handed in yet.
			if (value.m_taskJsonData.local_task_type == _taskType && value.m_taskState == HKTaskDefine.HKTaskState.NoSubmit)
			{
				return true;
			}
		}
		return false;
	}

	public HKTaskObjective GetBranchTaskData(int _taskId)
	{
		foreach (HKTaskObjective value in m_taskDic.Values)
		{
			// Only quests that are not main line match, so a main-line id returns null here.
			if (value.m_taskJsonData.local_task_type != HKTaskDefine.HKTaskType.MainLine && value.m_taskState != HKTaskDefine.HKTaskState.FINISHED && value.m_taskId == _taskId)
			{
				HKDebug.Log("主线 " + value.m_taskId + " 状态 " + value.m_taskState);
				return value;
			}
		}
		return null;
	}

	public List<HKTaskObjective> GetTaskData(HKTaskDefine.HKTaskType _taskType)
	{
		// list collects NoSubmit quests and list2 collects CanAccept/UNFINISHED ones. Appending
		// list2 puts hand-in-ready quests first. For example, [A UNFINISHED, B NoSubmit, C
		// CanAccept] becomes [B, A, C]. FINISHED quests are left out.
		List<HKTaskObjective> list = new List<HKTaskObjective>();
		List<HKTaskObjective> list2 = new List<HKTaskObjective>();
		foreach (HKTaskObjective value in m_taskDic.Values)
		{
			if (_taskType != value.m_taskJsonData.local_task_type)
			{
				continue;
			}
			if (value.m_taskState == HKTaskDefine.HKTaskState.CanAccept || value.m_taskState == HKTaskDefine.HKTaskState.UNFINISHED)
			{
				list2.Add(value);
			}
			else if (value.m_taskState == HKTaskDefine.HKTaskState.NoSubmit)
			{
				list.Add(value);
			}
		}
		list.AddRange(list2);
		return list;
	}

	public HKTaskObjective GetFirstBranchTaskData()
	{
		// Because of that ordering, a NoSubmit branch quest is returned ahead of any other when
		// one exists.
		List<HKTaskObjective> taskData = GetTaskData(HKTaskDefine.HKTaskType.Branch);
		if (taskData != null && taskData.Count > 0)
		{
			return taskData[0];
		}
		return null;
	}

	public bool CanGetRewardOfBranchTask()
	{
		List<HKTaskObjective> taskData = GetTaskData(HKTaskDefine.HKTaskType.Branch);
		if (taskData != null && taskData.Count > 0)
		{
			for (int i = 0; i < taskData.Count; i++)
			{
				HKTaskObjective hKTaskObjective = taskData[i];
				if (hKTaskObjective.m_taskState == HKTaskDefine.HKTaskState.NoSubmit)
				{
					return true;
				}
			}
		}
		return false;
	}

	public HKTaskObjective GetTaskObjectiveByNpcId(int _npcId, int _taskType)
	{
		foreach (HKTaskObjective value in m_taskDic.Values)
		{
			// The NPC may be either the giver (begin) or the receiver (end).
			if (value.m_taskJsonData.begin_npc_id != _npcId && value.m_taskJsonData.end_npc_id != _npcId)
			{
				continue;
			}
			// _taskType 1 selects main-line quests, while 0 and -1 both select quests that are not
			// main line. Any other value never matches and ends in null.
			if (_taskType == 1)
			{
				if (value.m_taskJsonData.local_task_type == HKTaskDefine.HKTaskType.MainLine)
				{
					return value;
				}
			}
			else if (_taskType == 0)
			{
				if (value.m_taskJsonData.local_task_type != HKTaskDefine.HKTaskType.MainLine)
				{
					return value;
				}
			}
			else if (_taskType == -1 && value.m_taskJsonData.local_task_type != HKTaskDefine.HKTaskType.MainLine)
			{
				return value;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns 1 if the first quest naming this NPC is main line, 2 if it is another type, and -1
	/// if no quest names the NPC.
	/// </summary>
	public int CurrentTaskWithNpc(int _npcId)
	{
		foreach (HKTaskObjective value in m_taskDic.Values)
		{
			if (value.m_taskJsonData.begin_npc_id == _npcId || value.m_taskJsonData.end_npc_id == _npcId)
			{
				if (value.m_taskJsonData.local_task_type == HKTaskDefine.HKTaskType.MainLine)
				{
					return 1;
				}
				return 2;
			}
		}
		return -1;
	}

	public int TaskIdWithNpc(int _npcId)
	{
		foreach (HKTaskObjective value in m_taskDic.Values)
		{
			if (value.m_taskJsonData.begin_npc_id == _npcId || value.m_taskJsonData.end_npc_id == _npcId)
			{
				// Returns the table row id rather than the dictionary key.
				int id = value.m_taskJsonData.id;
				return id;
			}
		}
		return -1;
	}

	public void ResetCurrentTask()
	{
		m_currentTaskId = 0;
	}

	public void UpdateTaskObjective(int _taskId, HKTaskDefine.HKTaskState _state, int _taskProgress)
	{
		HKDebug.Log("服务器下发任务id = " + _taskId);
		// Order matters here: add, apply state, send the refresh, then remove. The refresh is sent
		// while the quest is still in the dictionary.
		AddTaskObjective(_taskId);
		HKTaskObjective taskById = GetTaskById(_taskId);
		if (taskById != null)
		{
			HKDebug.Log("服务器确认任务进度id = " + _taskId + " 状态= " + (int)_state);
			taskById.UpdateData(_state, _taskProgress);
			HKSingletonMonoBehaviour<HKEventController>.GetInstance().SendGlobleEvent(HKDispatcherEventDefine.TaskList_Refresh, _taskId);
			if (taskById.m_taskState == HKTaskDefine.HKTaskState.FINISHED)
			{
				// The finished main quest is recorded before removal, so NewestFinishMainTaskId is
				// written and may trigger its global event.
				if (taskById.m_taskJsonData.local_task_type == HKTaskDefine.HKTaskType.MainLine)
				{
					NewestFinishMainTaskId = _taskId;
				}
				m_taskDic.Remove(_taskId);
			}
			HKTaskObjective newesTaskData = GetNewesTaskData();
			// A new main-line quest with no begin and no end NPC has no one to talk to, so it is
			// accepted by request right away.
			if (newesTaskData != null && newesTaskData.m_taskJsonData.local_task_type == HKTaskDefine.HKTaskType.MainLine && newesTaskData.m_taskState == HKTaskDefine.HKTaskState.CanAccept && newesTaskData.m_taskJsonData.begin_npc_id == 0 && newesTaskData.m_taskJsonData.end_npc_id == 0)
			{
				HKRequestManager.getInstance().TaskAccept(newesTaskData.m_taskId);
			}
			// Sent after every update whose quest exists.
			HKEventSystem.getInstance().broadcastEvent(1114, 1);
		}
	}

	public void QuickTask(bool _mainLineTask, int _taskId = 0)
	{
		HKTaskObjective hKTaskObjective = null;
		hKTaskObjective = ((!_mainLineTask) ? GetBranchTaskData(_taskId) : GetNewesTaskData());
		if (hKTaskObjective == null)
		{
			return;
		}
		// Level-up quests skip NPC handling: they open the strengthen window, select entry 3 and
		// return without setting m_currentTaskId.
		if (hKTaskObjective.m_taskJsonData.local_target_type == HKTaskDefine.HKTargetType.Player_UpgradeLevel)
		{
			HKMoreStrongWindow hKMoreStrongWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKMoreStrongWindow>(HKUIDefine.WindowType.MoreStrong);
			if (hKMoreStrongWindow != null)
			{
                HKSingletonMonoBehaviour<HkMoreStrongManager>.GetInstance().LeftBtnClickBuyID(3);
            }
            return;
		}
		// Stored so that the private QuickTask, NpcDialogue(1) and the trap callback all act on
		// this quest.
		m_currentTaskId = hKTaskObjective.m_taskJsonData.id;
		HKDebug.LogMagenta("点击快捷任务id = " + m_currentTaskId);
		int begin_npc_id = hKTaskObjective.m_taskJsonData.begin_npc_id;
		int end_npc_id = hKTaskObjective.m_taskJsonData.end_npc_id;
		switch (hKTaskObjective.m_taskState)
		{
		// CanAccept and UNFINISHED share the same path: go to the giver, or start the quest's own
		// event when there is none.
		case HKTaskDefine.HKTaskState.CanAccept:
			QuickTask(hKTaskObjective);
			break;
		case HKTaskDefine.HKTaskState.UNFINISHED:
			QuickTask(hKTaskObjective);
			break;
		case HKTaskDefine.HKTaskState.NoSubmit:
			// The hand-in event carries end_npc_id, the character that receives the quest.
			if (end_npc_id > 0)
			{
				int[] _param = new int[2]
				{
					end_npc_id,
					1
				};
				HKEventSystem.getInstance().broadcastEvent(1093, _param);
			}
			break;
		case HKTaskDefine.HKTaskState.FINISHED:
			break;
		}
	}

	private void QuickTask(HKTaskObjective _taskObjective)
	{
		HKTaskObjective hKTaskObjective = _taskObjective;
		int begin_npc_id = hKTaskObjective.m_taskJsonData.begin_npc_id;
		int end_npc_id = hKTaskObjective.m_taskJsonData.end_npc_id;
		// When a giver exists and the nearby NPC has any quest, dialogue starts at once. Otherwise
		// 1093 is broadcast with [begin_npc_id, 1]. NpcDialogue returns early if the nearby NPC is
		// neither this quest's begin nor its end NPC.
		if (begin_npc_id > 0)
		{
			HKNpcL npcL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().npcL;
			if (npcL != null)
			{
				int npcId = npcL.Data.id;
				int num = CurrentTaskWithNpc(npcId);
				if (num > 0)
				{
					NpcDialogue(1);
					return;
				}
			}
			int[] _param = new int[2]
			{
				begin_npc_id,
				1
			};
			HKEventSystem.getInstance().broadcastEvent(1093, _param);
		}
		else
		{
			// A quest with no giver broadcasts 1101 with the current task id instead.
			HKEventSystem.getInstance().broadcastEvent(1101, m_currentTaskId);
		}
	}

	public void NpcDialogue(int _npcType)
	{
		HKNpcL npcL = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().npcL;
		if (npcL == null)
		{
			return;
		}
		HKTaskObjective temp_tempObjective = null;
		// With type 1 the dialogue uses m_currentTaskId. Type -1 looks up a quest that is not main
		// line for the nearby NPC and makes it current. Any other type leaves the objective null
		// and returns.
		if (_npcType == 1)
		{
			temp_tempObjective = GetTaskById(m_currentTaskId);
			if (m_taskIdWithNpc == 0)
			{
				m_taskIdWithNpc = m_currentTaskId;
			}
		}
		else if (_npcType == -1)
		{
			temp_tempObjective = GetTaskObjectiveByNpcId(npcL.Data.id, 0);
			if (temp_tempObjective == null)
			{
				return;
			}
			m_currentTaskId = temp_tempObjective.m_taskId;
			if (m_taskIdWithNpc == 0)
			{
				m_taskIdWithNpc = temp_tempObjective.m_taskId;
			}
		}
		if (temp_tempObjective == null)
		{
			return;
		}
		int begin_npc_id = temp_tempObjective.m_taskJsonData.begin_npc_id;
		int end_npc_id = temp_tempObjective.m_taskJsonData.end_npc_id;
		int plot_config_id = temp_tempObjective.m_taskJsonData.plot_config_id;
		int id = npcL.Data.id;
		if (id != begin_npc_id && id != end_npc_id)
		{
			return;
		}
		// num stays -1, so the method returns, unless the NPC fits the state: the giver for
		// CanAccept or UNFINISHED, the receiver for NoSubmit. For example, a NoSubmit quest met at
		// a giver who is not also the receiver shows nothing.
		int num = -1;
		switch (temp_tempObjective.m_taskState)
		{
		case HKTaskDefine.HKTaskState.CanAccept:
			if (id == begin_npc_id)
			{
				num = 0;
			}
			break;
		case HKTaskDefine.HKTaskState.UNFINISHED:
			if (id == begin_npc_id)
			{
				num = 1;
			}
			break;
		case HKTaskDefine.HKTaskState.NoSubmit:
			if (id == end_npc_id)
			{
				num = 2;
			}
			break;
		case HKTaskDefine.HKTaskState.FINISHED:
			break;
		}
		if (num < 0)
		{
			return;
		}
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlotDialogWindow);
		m_talkWithSomethingOfTask = true;
		HKSingletonMonoBehaviour<HKGuanQiaPlay>.GetInstance().LordGuanQia(plot_config_id);
		HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().ShowOrHideOtherPlayers(false, true);
		HKDebug.Log("加载关卡配置 。。。。。" + plot_config_id);
		// The plot level calls back with index 0 to accept a CanAccept quest, 1 to enter the
		// quest's instance, and 2 to end the plot. Index 2 submits an UNFINISHED quest and
		// restores the other players. Case 1 uses the captured temp_tempObjective, while cases 0
		// and 2 re-read m_currentTaskId.
		HKSingletonMonoBehaviour<HKGuanQiaPlay>.GetInstance().RegistTrapCallback("CallBack", delegate(int index)
		{
			HKDebug.Log("阿福配置回调 index = " + index);
			HKTaskObjective taskById = GetTaskById(m_currentTaskId);
			switch (index)
			{
			case 0:
				if (taskById != null && taskById.m_taskState == HKTaskDefine.HKTaskState.CanAccept)
				{
					HKDebug.Log("Npc任务接取 " + m_currentTaskId);
					HKRequestManager.getInstance().TaskAccept(m_currentTaskId);
				}
				break;
			case 1:
				HKDebug.LogMagenta("现在任务id = " + m_taskIdWithNpc);
				table_task dataById = DataBaseManager<HKTaskDataManager, table_task>.GetInstance().GetDataById(m_taskIdWithNpc);
				if (dataById == null)
				{
					HKDebug.Log("找不到任务数据 id = " + m_taskIdWithNpc);
					break;
				}
				bool flag = temp_tempObjective.m_taskJsonData.IsEnterInatance();
				if (flag)
				{
					int instance_id = temp_tempObjective.m_taskJsonData.instance_id;
					// The joystick panel is closed and banned before the instance event is
					// broadcast.
					HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
					HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
					HKEventSystem.getInstance().broadcastEvent(1100, instance_id);
				}
				break;
			case 2:
				HKSingletonMonoBehaviour<HKGuanQiaPlay>.GetInstance().ClearGuanQia();
				if (taskById != null && taskById.m_taskState == HKTaskDefine.HKTaskState.UNFINISHED)
				{
					HKDebug.Log("Npc任务接取任务进度提交。。。" + m_currentTaskId);
					m_taskIdWithNpc = 0;
					HKRequestManager.getInstance().TaskProgressSubmit(m_currentTaskId);
				}
				m_talkWithSomethingOfTask = false;
				HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().ShowOrHideOtherPlayers(true, false);
				break;
			}
		});
		// Indexed by the state's integer value, so the array needs an entry for every state. A
		// negative entry means there is no trap to load.
		int num2 = temp_tempObjective.m_taskJsonData.local_state_trigger_id[(int)temp_tempObjective.m_taskState];
		if (num2 >= 0)
		{
			HKDebug.Log("加载机关 = " + num2);
			HKGuanQiaPlay.LordTrap(num2);
		}
	}

	public void ClearTaskDataWithNpc()
	{
		m_taskIdWithNpc = 0;
	}

	public void ShowRewardItems(int _taskId, bool _xuanshang)
	{
		// Each pair is an item model id and its count, taken from the xuanshang table when
		// _xuanshang is set and otherwise from the task row.
		List<KeyValuePair<int, int>> list = null;
		if (_xuanshang)
		{
			list = DataBaseManager<HKTaskXuanShangManager, table_task_xuanshang>.GetInstance().GetRewardItemCount(_taskId);
		}
		else
		{
			table_task dataById = DataBaseManager<HKTaskDataManager, table_task>.GetInstance().GetDataById(_taskId);
			list = dataById.local_allAdd_goods;
		}
		List<HKItemDataL> list2 = new List<HKItemDataL>();
		for (int i = 0; i < list.Count; i++)
		{
			KeyValuePair<int, int> keyValuePair = list[i];
			HKItemDataL hKItemDataL = new HKItemDataL();
			hKItemDataL.itemModelId = keyValuePair.Key;
			hKItemDataL.num = keyValuePair.Value;
			list2.Add(hKItemDataL);
		}
		HKGetItemWindow hKGetItemWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow);
		hKGetItemWindow.ShowTaskAward(_xuanshang, _taskId, list2);
	}

	public void ClearData()
	{
		// Leaves m_taskIdWithNpc and m_talkWithSomethingOfTask as they are; ClearTaskDataWithNpc
		// resets the first.
		m_taskDic.Clear();
		m_currentTaskId = 0;
	}
}
