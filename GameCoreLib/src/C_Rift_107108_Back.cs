using VelbeLio;
using UnityEngine;
using XLua;

/// <summary>
/// 返回领取裂隙任务
/// </summary>
public class C_Rift_107108_Back
{
    public static void parseData()
    {
        // Guessed: the claimed task id, as the request sent it.
        int taskId = HKNetWorkMessageBack.ReadInt();
        HKRequestRiftManager.TaskReceiveBack(taskId);
    }
}
