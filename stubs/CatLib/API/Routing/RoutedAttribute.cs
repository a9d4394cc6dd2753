// Stand-in for CatLib: marks a class whose methods take routes, and a method with the route ("scheme://path") it answers.
using System;

namespace CatLib.API.Routing
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class RoutedAttribute : Attribute
    {
        public RoutedAttribute()
        {
        }

        public RoutedAttribute(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }
}
