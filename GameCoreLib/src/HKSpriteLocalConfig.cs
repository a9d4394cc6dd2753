using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The sprites' local data asset (HKAsset/HKLocalData/Sprite/HKSpriteLocalData), one item per avatar.
/// </summary>
public class HKSpriteLocalConfig : ScriptableObject
{
    public List<HKSpriteLocalItem> spriteLocalItems = new List<HKSpriteLocalItem>();
}
