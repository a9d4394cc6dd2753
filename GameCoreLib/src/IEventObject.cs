/// <summary>
/// An event that HKEventDispatcher sends to the listeners of its id.
/// </summary>
public interface IEventObject
{
    int EventId { get; }
}
