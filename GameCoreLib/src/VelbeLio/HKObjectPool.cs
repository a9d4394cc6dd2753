/*
 * Keeps one Pool per command ID, created on the first borrow for that ID with the shared factory.
 * Returned objects go back to the Pool matching their getCommandID(). Borrow and Return both lock
 * the instance while they use the dictionary.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 对象池
/// </summary>  
namespace VelbeLio
{ 
    public class HKObjectPool
    {
        IDictionary<int, Pool> keyedPool;
        HKMessageBeanFactory factory;

        public HKObjectPool(HKMessageBeanFactory factory)
        {
            this.factory = factory;
            keyedPool = new Dictionary<int, Pool>();
        }

        public IPooledObject Borrow(int cmdID)
        {
            lock (this)
            {
                Pool pl = null;
                // The first borrow for an ID creates and registers its pool, and every later
                // borrow for that ID reuses it.
                if (keyedPool.ContainsKey(cmdID))
                {
                    pl = keyedPool[cmdID];
                }
                else
                {
                    pl = new Pool(cmdID, factory);
                    keyedPool.Add(cmdID, pl);
                }
                return pl.Borrow();
            }
        }

        public void Return(IPooledObject obj)
        {
            // A null object is ignored, and so is an object whose command ID has no pool yet.
            if (obj == null)
            {
                return;
            }
            lock (this)
            {
                Pool pl = null;
                if (keyedPool.TryGetValue(obj.getCommandID(), out pl) && pl != null)
                {
                    pl.Return(obj);
                }
            }
        }

        public override string ToString()
        {
            StringWriter writer = new StringWriter();
            List<Pool> list = new List<Pool>();
            list.AddRange(keyedPool.Values);
            // Orders the pools by Pool's default comparison before writing one line per pool.
            list.Sort();

            foreach (Pool pl in list)
            {
                writer.WriteLine(pl.ToString());
            }
            return writer.ToString();
        }
    }
}
