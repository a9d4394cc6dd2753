using UnityEngine;

namespace ElnoDex
{
    public interface IPoolGroup
    {
        /// <summary>
        /// Name of the source object the pool copies.
        /// </summary>
        string RawDataName { get; }

        /// <summary>
        /// Opens the pool: GetFree gives nothing before.
        /// </summary>
        void Run();

        GameObject GetFree();
    }
}
