namespace CatLib.Runtime.IO
{
    /// <summary>
    /// The disk folder downloaded resources live under.
    /// </summary>
    public interface IFileDiskSystem
    {
        string GetDiskPath();
    }
}
