namespace jaldatec.events
{
    /// <summary>
    /// An object of the game that dispatches events about itself (EntityEvent's target).
    /// </summary>
    public class Entity : EventDispatcher
    {
        /// <summary>
        /// A listener of this entity's own events (EntityEvent); the Lua bridge adapts it (__Gen_Delegate_Imp69).
        /// </summary>
        public new delegate void Listener(EntityEvent p_event);
    }
}
