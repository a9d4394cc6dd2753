using System.Collections.Generic;

namespace Com.Zallatia.Pool
{
    /// <summary>
    /// A pool whose objects its factory makes, shows, hides and destroys. At most maxNumber idle
    /// objects are kept; one given back beyond that is destroyed.
    /// </summary>
    public class BaseObjectPool<T> : IObjectPool<T>
    {
        private readonly IObjectFactory<T> factory;
        private readonly int maxNumber;
        private readonly Stack<T> idleObjects = new Stack<T>();
        private readonly List<T> activeObjects = new List<T>();

        public BaseObjectPool(IObjectFactory<T> factory, int maxNumber)
        {
            this.factory = factory;
            this.maxNumber = maxNumber;
        }

        public T Take()
        {
            T t;
            // An idle copy destroyed outside the pool (with the scene that held it) is dropped.
            while (idleObjects.Count > 0 && idleObjects.Peek() is UnityEngine.Object o && o == null)
            {
                idleObjects.Pop();
            }
            if (idleObjects.Count > 0)
            {
                t = idleObjects.Pop();
                Factory.ActivateObject(t);
            }
            else
            {
                t = Factory.CreateObject(true);
            }
            activeObjects.Add(t);
            return t;
        }

        /// <summary>
        /// Takes back an object this pool gave out; any other is refused.
        /// </summary>
        public void Restore(T t)
        {
            if (!activeObjects.Remove(t))
            {
                throw new ObjectPoolExeception("对象不是从该对象池取出的");
            }
            if (idleObjects.Count >= maxNumber)
            {
                Factory.DestroyObject(t);
                return;
            }
            Factory.UnActivateObject(t);
            idleObjects.Push(t);
        }

        public T AddObject()
        {
            T t = Factory.CreateObject(false);
            idleObjects.Push(t);
            return t;
        }

        public int IdleNum()
        {
            return idleObjects.Count;
        }

        public int ActiveNum()
        {
            return activeObjects.Count;
        }

        /// <summary>
        /// Destroys every object of the pool, idle or given out.
        /// </summary>
        public void Clear()
        {
            foreach (T t in idleObjects)
            {
                Factory.DestroyObject(t);
            }
            foreach (T t in activeObjects)
            {
                Factory.DestroyObject(t);
            }
            idleObjects.Clear();
            activeObjects.Clear();
        }

        private IObjectFactory<T> Factory
        {
            get
            {
                if (null == factory)
                {
                    throw new ObjectPoolExeception("对象池没有工厂");
                }
                return factory;
            }
        }
    }
}
