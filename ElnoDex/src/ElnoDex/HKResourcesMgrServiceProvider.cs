using CatLib;
using CatLib.Runtime.IO;

namespace ElnoDex
{
    /// <summary>
    /// Service provider of the resource services: binds the disk (IFileDiskSystem) for PathType.
    /// </summary>
    public class HKResourcesMgrServiceProvider : CatLib.IServiceProvider
    {
        public LoadPathType PathType { get; set; }

        public void Init()
        {
        }

        public void Register()
        {
            App.Instance<IFileDiskSystem>(new FileDiskSystem(PathType));
        }
    }
}
