namespace GameCoreLib
{
    /// <summary>
    /// The name an entity adds its movement component by (HKBinder binds the class to it).
    /// </summary>
    public interface ICharacterController
    {
    }
}
