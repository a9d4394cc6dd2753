/*
 * Runs Activity objects repeatedly, either on one shared instance driven from the caller's frame
 * through MonoUpdate, or on background threads that each call Update about every 16 ms. Build
 * creates one threaded instance per processor, and m_nextProcess hands them out in turn. Each
 * instance keeps its activities plus a pending-removal list, both guarded by one lock. Update
 * works on a snapshot and applies removals only at the end. Destroy clears every instance and
 * tries to abort its thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace jaldatec.system
{
    internal class SystemProcess
    {
        /// <summary>
        /// Id counter for threaded instances only, reset to 0 by Build so ids restart from zero on
        /// each build.
        /// </summary>
        private static int m_id;
        /// <summary>
        /// Round-robin cursor read by m_nextProcess.
        /// </summary>
        private static int m_nextProcessId;
        private static List<SystemProcess> m_process;
        internal static SystemProcess m_unity;
        internal int Id;
        private List<Activity> m_list;
        /// <summary>
        /// Activities marked for removal; they leave m_list only at the end of Update, so removal
        /// never happens mid-pass.
        /// </summary>
        private List<Activity> m_garbage;
        private Thread m_thread;
        /// <summary>
        /// Guards m_list and m_garbage, which the worker thread and outside callers of Add and
        /// Remove touch concurrently.
        /// </summary>
        private readonly object m_lock = new object();

        internal SystemProcess() : this(false)
        {
        }

        /// <summary>
        /// A threaded instance starts its thread at once, so Update may run before the
        /// constructor's caller continues; a non-threaded one runs only when something calls its
        /// Update.
        /// </summary>
        internal SystemProcess(bool p_threaded)
        {
            m_list = new List<Activity>();
            m_garbage = new List<Activity>();

            if (p_threaded)
            {
                this.Id = m_id++;
                m_thread = new Thread(new ThreadStart(this.ThreadUpdate));
                m_thread.Name = "jaldatec.activity." + this.Id;
                m_thread.Start();
            }
        }

        /// <summary>
        /// Creating the shared instance here lets MonoUpdate work even if Build is never called.
        /// </summary>
        static SystemProcess()
        {
            if (m_unity == null)
            {
                m_unity = new SystemProcess();
            }
        }

        internal static int MaxThread
        {
            get
            {
                return Environment.ProcessorCount;
            }
        }

        /// <summary>
        /// 正在执行中的Activity数
        /// </summary>
        /// <param name="p_process_id">Process id.</param>
        internal static int ActivityCount(int p_process_id)
        {
            if (m_unity == null)
            {
                return 0;
            }

            // Positive ids map to m_process[id - 1], for example id 2 reads m_process[1]; zero or
            // negative selects the shared instance. Positive ids need Build first.
            return p_process_id > 0 ? m_process[p_process_id - 1].Count : m_unity.Count;
        }

        internal static SystemProcess m_nextProcess
        {
            get
            {
                // Increments before taking the modulo, so with 4 processes successive reads return
                // indices 1, 2, 3, 0, 1 and so on.
                SystemProcess process = m_process[(m_nextProcessId = m_nextProcessId + 1) % m_process.Count];
                return process;
            }
        }

        internal static void Build()
        {
            if (m_unity == null)
            {
                m_unity = new SystemProcess();
            }

            m_id = 0;

            m_process = new List<SystemProcess>();
            int size = (int)(Environment.ProcessorCount * 1.0f);
            // Guarantees at least one worker even if the product truncates to zero.
            size = size > 0 ? size : 1;

            m_nextProcessId = 0;
            for (int i = 0; i < size; i++)
            {
                SystemProcess process = new SystemProcess(true);
                m_process.Add(process);
            }
        }

        internal static void Destroy()
        {
            if (m_unity != null)
            {
                m_unity.Clear();
            }

            if (m_process != null)
            {
                for (int i = 0; i < m_process.Count; i++)
                {
                    if (m_process[i] != null)
                    {
                        m_process[i].Clear();
                    }
                }
            }
        }

        public static void MonoUpdate()
        {
            m_unity.Update();
        }

        internal bool IsThread
        {
            get
            {
                return m_thread != null ? true : false;
            }
        }

        internal int Count
        {
            get
            {
                return m_list.Count;
            }
        }

        internal void Add(Activity p_activity)
        {
            lock (m_lock)
            {
                // Re-adding an activity cancels a pending removal, so Remove then Add in the same
                // pass keeps it.
                if (m_garbage.Contains(p_activity))
                {
                    m_garbage.Remove(p_activity);
                }

                if (m_list.Contains(p_activity))
                {
                    return;
                }

                m_list.Add(p_activity);
            }
        }

        /// <summary>
        /// Only marks the activity; nothing happens if it is not listed or is already marked.
        /// </summary>
        internal void Remove(Activity p_activity)
        {
            lock (m_lock)
            {
                if (!m_list.Contains(p_activity))
                {
                    return;
                }

                if (m_garbage.Contains(p_activity))
                {
                    return;
                }

                m_garbage.Add(p_activity);
            }
        }

        internal void Clear()
        {
            lock (m_lock)
            {
                if (m_list != null)
                {
                    m_list.Clear();
                }

                if (m_garbage != null)
                {
                    m_garbage.Clear();
                }
            }

            if (m_thread != null)
            {
                if (m_thread.IsAlive)
                {
                    try
                    {
                        m_thread.Abort();
                        // The reference is cleared only when Abort returns without throwing.
                        m_thread = null;
                    }
                    catch (Exception e)
                    {
                        Debug.Log("Thread 错误 Abort不支持，Try-catch");
                    }
                }
            }
        }

        internal void Update()
        {
            Activity[] list;
            lock (m_lock)
            {
                // Snapshot under the lock so Add and Remove from other threads cannot disturb the
                // loop; activities added now run from the next pass.
                list = m_list.ToArray();
            }

            for (int i = 0; i < list.Length; i++)
            {
                if (!list[i].IsActive)
                {
                    continue;
                }

                list[i].Update();

                // An activity that became inactive during its own update is marked and dropped at
                // the end of this pass.
                if (!list[i].IsActive)
                {
                    this.Remove(list[i]);
                }
            }

            lock (m_lock)
            {
                if (m_garbage.Count >= 0)
                {
                    for (int i = 0; i < m_garbage.Count; i++)
                    {
                        m_list.Remove(m_garbage[i]);
                    }

                    m_garbage.Clear();
                }
            }
        }

        private void ThreadUpdate()
        {
            for (; ; )
            {
                this.Update();
                // Pauses about 16 ms between passes; the loop has no exit of its own.
                Thread.Sleep(16);
            }
        }
    }
}
