/// <summary>
/// 母体怪（HKMonster_Mother）一种子怪的上限：同一模型id的子怪最多max个
/// </summary>
public class ChildInfo
{
    public int max;
}
