/// <summary>
/// HKEventSystem的事件id
/// </summary>
public class EventEnum
{
    // Guessed id: nothing else names it.
    public const int GUANQIA_END = 1;
}
