public class C_106203_Back
{
    public static void parseData()
    {
        // Guessed: the claimed task id, as the request sent it.
        int _taskId = VelbeLio.HKNetWorkMessageBack.ReadInt();
        HKRequestRuinsManager.TaskReceiveBack(_taskId);
    }
}
