namespace GameCoreLib
{
    /// <summary>
    /// The name an entity adds its animation component by (HKBinder binds the class to it).
    /// </summary>
    public interface IAnimation
    {
    }
}
