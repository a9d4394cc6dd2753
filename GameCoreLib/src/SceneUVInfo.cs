/// <summary>
/// One entry of SceneUVConfig's list, serialized with the asset. The code reads no field of it.
/// </summary>
[System.Serializable]
public class SceneUVInfo
{
}
