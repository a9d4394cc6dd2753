using System;

namespace ElnoDex
{
    /// <summary>
    /// Marks a class that the framework registers in the container as a singleton when it starts,
    /// so App.Make gives the one instance (and, for an entity, one that is loaded and initialized).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class HKSingletonTag : Attribute
    {
    }
}
