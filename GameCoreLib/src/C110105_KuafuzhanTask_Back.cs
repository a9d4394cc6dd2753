using VelbeLio;

/// <summary>
/// 战场任务(pushed in the battlefield; the id is a guess): a short count of tasks, each its type
/// (byte, TaskType) and progress, then for the kill-monster task its task id and progress state
/// (byte), in the order of the task models' fields (a guess). The task panel of the fight window
/// is refreshed.
/// </summary>
public class C110105_KuafuzhanTask_Back
{
    public static void parseData()
    {
        HKKuafuzhanDataManager data = HKSingletonMonoBehaviour<HKKuafuzhanDataManager>.GetInstance();
        short count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKKuafuzhanDefine.TaskType type = (HKKuafuzhanDefine.TaskType)HKNetWorkMessageBack.ReadByte();
            int progress = HKNetWorkMessageBack.ReadInt();
            HKKuafuzhanTaskModelBase model;
            if (type == HKKuafuzhanDefine.TaskType.AutoFightKillMonster)
            {
                HKKuafuzhanTaskModelAutoFight autoFight = new HKKuafuzhanTaskModelAutoFight();
                autoFight.taskId = HKNetWorkMessageBack.ReadInt();
                autoFight.progressType = (HKKuafuzhanDefine.TaskProgressType)HKNetWorkMessageBack.ReadByte();
                model = autoFight;
            }
            else if (type == HKKuafuzhanDefine.TaskType.bossReresh)
            {
                model = new HKKuafuzhanTaskModelBossReresh();
            }
            else
            {
                model = new HKKuafuzhanTaskModelShenxiang();
            }
            model.taskType = type;
            model.progressNum = progress;
            data.SetTask(model);
        }
        HKUIKuafuzhanFightWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIKuafuzhanFightWindow>(HKUIDefine.WindowType.KuafuzhanFightWindow);
        if (window != null)
        {
            window.RefreshWin(HKKuafuzhanDefine.SceneWinType.Task);
        }
    }
}
