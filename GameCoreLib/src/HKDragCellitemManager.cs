using UnityEngine;

/// <summary>
/// Keeps how many models were put into the dungeon scene; HKDungeonWindowManager adds one each
/// time the dungeon menu opens in the scene. (Purpose guessed from the one caller.)
/// </summary>
public class HKDragCellitemManager : HKSingletonMonoBehaviour<HKDragCellitemManager>
{
    /// <summary>
    /// 副本中加入的模型数
    /// </summary>
    public int ModelInDungeonCount { get; private set; }

    public void AddModelInDungeon(int _num)
    {
        ModelInDungeonCount += _num;
    }
}
