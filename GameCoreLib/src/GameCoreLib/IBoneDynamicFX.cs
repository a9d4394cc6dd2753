namespace GameCoreLib
{
    /// <summary>
    /// The name an entity adds its bone effects component by (HKBinder binds the class to it).
    /// </summary>
    public interface IBoneDynamicFX
    {
    }
}
