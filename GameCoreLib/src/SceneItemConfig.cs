/// <summary>
/// A scene item's configuration, looked up by id; the Lua hotfix bridge hands it back.
/// </summary>
public class SceneItemConfig
{
}
