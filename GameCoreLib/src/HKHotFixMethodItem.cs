/// <summary>
/// One method of a hot-fix script, listed by name in HKHotFixItem.methodList.
/// </summary>
public class HKHotFixMethodItem
{
}
