/// <summary>
/// The kind of asset HKResLoad loads, which decides the engine type asked for.
/// </summary>
public enum AssetBundleType
{
    Prefab,
    Texture,
    Controller,
    json,
}
