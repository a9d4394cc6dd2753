using System;
using System.Collections.Generic;

namespace VelbeLio
{
    /// <summary>
    /// The message beans of one command id: Borrow gives a returned one, emptied, or a new one tied
    /// to the factory; Return keeps it for the next Borrow. Pools sort by command id.
    /// </summary>
    public class Pool : IComparable<Pool>
    {
        private readonly int commandId;
        private readonly HKMessageBeanFactory factory;
        private readonly Stack<HKMessageBean> free = new Stack<HKMessageBean>();
        private int made;

        public Pool(int _commandId, HKMessageBeanFactory _factory)
        {
            commandId = _commandId;
            factory = _factory;
        }

        public IPooledObject Borrow()
        {
            HKMessageBean bean;
            if (free.Count > 0)
            {
                bean = free.Pop();
            }
            else
            {
                bean = new HKMessageBean();
                bean.setObjectFactory(factory);
                made++;
            }
            bean.commandId = commandId;
            return bean;
        }

        public void Return(IPooledObject _obj)
        {
            HKMessageBean bean = _obj as HKMessageBean;
            if (bean == null || free.Contains(bean))
            {
                return;
            }
            bean.removeData();
            free.Push(bean);
        }

        public int CompareTo(Pool _other)
        {
            return _other == null ? 1 : commandId.CompareTo(_other.commandId);
        }

        public override string ToString()
        {
            return string.Format("pool {0}: {1} made, {2} free", commandId, made, free.Count);
        }
    }
}
