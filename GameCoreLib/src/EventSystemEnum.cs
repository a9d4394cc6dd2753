/// <summary>
/// HKEventSystem的事件id
/// </summary>
public class EventSystemEnum
{
    // Guessed id: nothing else names it.
    public const int ShowPromptBox = 2;
}
