using System;

namespace GameCoreLib
{
    /// <summary>
    /// Documents a method: what it does and its short title.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
    public class Doc : Attribute
    {
        public Doc(string _description, string _title)
        {
            Description = _description;
            Title = _title;
        }

        public string Description { get; private set; }
        public string Title { get; private set; }
    }
}
