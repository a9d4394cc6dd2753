/*
 * Picks the Unity folder that files go under: the temporary cache path for TemporaryCachePath, and
 * the persistent data path for any other LoadPathType.
 */
using ElnoDex;
using UnityEngine;

namespace CatLib.Runtime.IO
{
    public class FileDiskSystem : IFileDiskSystem
    {
        private readonly LoadPathType pathType;

        public FileDiskSystem(LoadPathType _pathType)
        {
            pathType = _pathType;
        }

        public string GetDiskPath()
        {
            return pathType == LoadPathType.TemporaryCachePath ? Application.temporaryCachePath : Application.persistentDataPath;
        }
    }
}
