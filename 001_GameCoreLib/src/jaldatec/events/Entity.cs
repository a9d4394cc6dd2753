namespace jaldatec.events
{
    /// <summary>
    /// An object of the game that dispatches events about itself (EntityEvent's target).
    /// </summary>
    public class Entity : EventDispatcher
    {
    }
}
