using System;
using System.Collections.Generic;

namespace VelbeLio
{
    /// <summary>
    /// The message beans of one command id: Borrow hands out a returned bean, or a new one from
    /// the factory; Return wipes the bean's parameters and keeps it.
    /// </summary>
    public class Pool : IComparable
    {
        private readonly int cmdID;
        private readonly HKMessageBeanFactory factory;
        private readonly Stack<IPooledObject> idle = new Stack<IPooledObject>();
        private int created;

        public Pool(int cmdID, HKMessageBeanFactory factory)
        {
            this.cmdID = cmdID;
            this.factory = factory;
        }

        public IPooledObject Borrow()
        {
            if (idle.Count > 0)
            {
                return idle.Pop();
            }
            created++;
            return factory.CreateMessageBean(cmdID);
        }

        public void Return(IPooledObject obj)
        {
            HKMessageBean bean = obj as HKMessageBean;
            if (bean != null)
            {
                // A shorter message later must not carry this one's tail bytes.
                bean.removeData();
                bean.getbuff().SetLength(0);
            }
            if (!idle.Contains(obj))
            {
                idle.Push(obj);
            }
        }

        public int CompareTo(object obj)
        {
            Pool other = obj as Pool;
            return other == null ? 1 : cmdID.CompareTo(other.cmdID);
        }

        public override string ToString()
        {
            return string.Format("pool {0}: {1} made, {2} idle", cmdID, created, idle.Count);
        }
    }
}
