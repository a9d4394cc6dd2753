namespace GameCoreLib
{
    /// <summary>
    /// The kind of a dynamic property id.
    /// </summary>
    public enum DynamicPropertyType
    {
        Property,
    }
}
