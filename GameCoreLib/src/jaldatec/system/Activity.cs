namespace jaldatec.system
{
    /// <summary>
    /// Work that a SystemProcess runs on each of its passes (the Unity thread's each frame, or a
    /// worker thread's) while it is active; once it goes inactive the process drops it.
    /// </summary>
    public abstract class Activity
    {
        public bool IsActive { get; protected set; }

        /// <summary>
        /// One pass of the work.
        /// </summary>
        public abstract void Update();

        /// <summary>
        /// Ends the work: the process skips it from now on.
        /// </summary>
        public virtual void Stop()
        {
            IsActive = false;
        }
    }
}
