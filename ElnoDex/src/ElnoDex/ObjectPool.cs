using System;
using System.Collections.Generic;
using CatLib;

namespace ElnoDex
{
    /// <summary>
    /// Pool of recycled objects. Fetch takes a recycled object of the kind asked for, or makes a new
    /// one through the container: by its alias when one is given, else by the type (an interface
    /// resolves to the class bound to it).
    /// </summary>
    public class ObjectPool
    {
        private static readonly ObjectPool instance = new ObjectPool();
        public static ObjectPool Instance
        {
            get { return instance; }
        }

        // The concrete type each alias or requested type was made as.
        private readonly Dictionary<string, Type> madeTypes = new Dictionary<string, Type>();
        private readonly Dictionary<Type, Stack<object>> freeObjects = new Dictionary<Type, Stack<object>>();

        public T Fetch<T>(string _aliasName = null)
        {
            string key = string.IsNullOrEmpty(_aliasName) ? typeof(T).FullName : _aliasName;
            Type madeType;
            Stack<object> free;
            if (madeTypes.TryGetValue(key, out madeType) && freeObjects.TryGetValue(madeType, out free) && free.Count > 0)
            {
                return (T)free.Pop();
            }

            object made = string.IsNullOrEmpty(_aliasName) ? App.Make<T>() : App.Make(_aliasName);
            if (made == null)
            {
                throw new InvalidOperationException("ObjectPool: nothing is bound to " + key);
            }
            madeTypes[key] = made.GetType();
            return (T)made;
        }

        public void Recycle(object _object)
        {
            if (_object == null)
            {
                return;
            }
            Stack<object> free;
            if (!freeObjects.TryGetValue(_object.GetType(), out free))
            {
                free = new Stack<object>();
                freeObjects.Add(_object.GetType(), free);
            }
            if (!free.Contains(_object))
            {
                free.Push(_object);
            }
        }
    }
}
