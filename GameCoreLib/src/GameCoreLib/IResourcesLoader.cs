/*
 * Declares loading a Unity resource by name with a typed completion callback, and unloading one.
 */
using System;

namespace GameCoreLib
{
    public interface IResourcesLoader
    {
        void LoadRes<T>(string _resName, Action<T> _loadCompleteEvent) where T : UnityEngine.Object;
        void UnloadRes(UnityEngine.Object _obj);
    }
}
