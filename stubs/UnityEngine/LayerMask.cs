// Stand-in for the Unity engine: LayerMask and the layer names (the built-in ones, then others numbered as first asked for).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Serializable]
    public partial struct LayerMask
    {
        static readonly string[] s_names = new string[32];
        static readonly object s_lock = new object();
        int m_Mask;

        static LayerMask()
        {
            s_names[0] = "Default"; s_names[1] = "TransparentFX"; s_names[2] = "Ignore Raycast"; s_names[4] = "Water"; s_names[5] = "UI";
        }

        public int value { get { return m_Mask; } set { m_Mask = value; } }

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
        public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }

        // The project's own layer names have no settings file here: each new name takes the next free user layer (8..31).
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            lock (s_lock)
            {
                int free = -1;
                for (int i = 0; i < 32; i++)
                {
                    if (s_names[i] == layerName) return i;
                    if (free < 0 && i >= 8 && s_names[i] == null) free = i;
                }
                if (free < 0) return -1;
                s_names[free] = layerName;
                return free;
            }
        }
    }
}
