/// <summary>
/// 背包物品的排序方式
/// </summary>
public enum SortType
{
    Capacity,
}
