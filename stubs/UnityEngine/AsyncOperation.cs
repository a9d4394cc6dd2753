// Stand-in for the Unity engine: AsyncOperation and its kinds; each completes on the frame after it starts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class AsyncOperation : YieldInstruction
    {
        static readonly List<AsyncOperation> s_pending = new List<AsyncOperation>();
        readonly int m_startFrame;
        bool m_done;
        Action m_onDone;

        internal AsyncOperation() : this(null) { }
        internal AsyncOperation(Action onDone)
        {
            m_onDone = onDone;
            m_startFrame = Time.frameCount;
            s_pending.Add(this);
        }

        public bool isDone { get { return m_done; } }
        /// <summary>
        /// Jumps from 0 straight to 1; Unity reports partial progress while an operation runs.
        /// </summary>
        public float progress { get { return m_done ? 1f : 0f; } }

        internal static void CompleteDue()
        {
            foreach (AsyncOperation op in s_pending.ToArray())
            {
                if (op.m_startFrame >= Time.frameCount) continue;
                s_pending.Remove(op);
                op.m_done = true;
                op.m_onDone?.Invoke();
            }
        }
        internal static void Clear() { s_pending.Clear(); }
    }

    public partial class ResourceRequest : AsyncOperation
    {
        readonly Object m_asset;
        internal ResourceRequest(Object asset) { m_asset = asset; }
        public Object asset { get { return m_asset; } }
    }

    public partial class AssetBundleCreateRequest : AsyncOperation
    {
        readonly AssetBundle m_bundle;
        internal AssetBundleCreateRequest(AssetBundle bundle) { m_bundle = bundle; }
        public AssetBundle assetBundle { get { return m_bundle; } }
    }
}
