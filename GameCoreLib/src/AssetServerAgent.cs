/// <summary>
/// The publisher whose asset and GM servers AssetServerConfig points at.
/// </summary>
public enum AssetServerAgent
{
    ASSETSERVER_WELTEVEL,
    ASSETSERVER_GALRINEX,
}
