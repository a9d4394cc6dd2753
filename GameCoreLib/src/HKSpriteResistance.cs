/*
 * Holds a sprite's three resistance values; Clone returns a shallow copy with the same numbers.
 */
using System;

/// <summary>
/// 精灵的抗性：抗击倒、抗受击、抗击退
/// </summary>
[Serializable]
public class HKSpriteResistance
{
    public float ResistanceDown;
    public float ResistanceHit;
    public float ResistanceHitBack;

    public HKSpriteResistance Clone()
    {
        return (HKSpriteResistance)MemberwiseClone();
    }
}
