namespace GameCoreLib
{
    /// <summary>
    /// The name an entity adds its skin mesh combining component by (HKBinder binds the class to it).
    /// </summary>
    public interface IComboSkinMesh
    {
    }
}
