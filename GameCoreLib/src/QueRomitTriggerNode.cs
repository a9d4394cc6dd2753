/// <summary>
/// 雀罗秘境(QueRomit)地图上的一格及其触发事件
/// </summary>
public class QueRomitTriggerNode
{
    public int Index;
    public int TriggerId;
}
