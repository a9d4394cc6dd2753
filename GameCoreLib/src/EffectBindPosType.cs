/// <summary>
/// 特效绑定位置。The Rig_Point_* names are also child-node names looked up with ToString().
/// </summary>
public enum EffectBindPosType
{
    None,
    Rig_Point_Bottom,
    Rig_Point_Mid,
    Rig_Point_Chest,
    BindName,
}
