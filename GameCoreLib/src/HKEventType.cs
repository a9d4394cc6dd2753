/// <summary>
/// HKEventSystem的事件id，转成int后广播
/// </summary>
public enum HKEventType
{
    // Guessed id: nothing else names it.
    ADD_ITEM_TIPS_UI = 4,
}
