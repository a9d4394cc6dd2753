namespace GameCoreLib
{
    /// <summary>
    /// What a 3D model shown in the UI (HKUINativeComponent) is.
    /// </summary>
    public enum NativeModelType
    {
        RoleModel,
        EffectModel,
    }
}
