using System;
using UnityEngine;

/// <summary>
/// The mercenary's body size (how close it follows) and its ground shadow, which the 3D preview
/// windows turn off.
/// </summary>
public partial class HKMercenL
{
    /// <summary>
    /// 模型半径：跟随主角时保持的距离按它加大（默认0.5，即不加）
    /// </summary>
    public float modelRadius = 0.5f;

    /// <summary>
    /// 脚下投影（阴影）的开关：模型下名字含 "projector"（不分大小写）的物体随之显示或隐藏。
    /// The node name is a guess; the models are not in the repository.
    /// </summary>
    public void SetProjector(bool _show)
    {
        Transform[] all = GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < all.Length; i++)
        {
            if (all[i] != transform && all[i].name.IndexOf("projector", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                all[i].gameObject.SetActive(_show);
            }
        }
    }
}
