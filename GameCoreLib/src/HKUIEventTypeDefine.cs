/// <summary>
/// 界面发给HKEventSystem的事件id
/// </summary>
public class HKUIEventTypeDefine
{
    // Guessed id: nothing else names it.
    public const int LeaveSceneImmediately = 3;
}
