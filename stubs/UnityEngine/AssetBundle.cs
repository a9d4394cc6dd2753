// Stand-in for the Unity engine: AssetBundle; the bytes can't be read here, so its assets are blank placeholders.
using System;

namespace UnityEngine
{
    public partial class AssetBundle : Object
    {
        Object m_main;

        public AssetBundle() { }
        internal AssetBundle(string name) { this.name = name; }

        public Object mainAsset
        {
            get
            {
                if (!Object.Alive(m_main)) m_main = Resources.Placeholder(name, null);
                return m_main;
            }
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects && Object.Alive(m_main)) DestroyImmediate(m_main);
            m_destroyed = true;
        }

        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return new AssetBundleCreateRequest(new AssetBundle("AssetBundle")); }
    }
}
