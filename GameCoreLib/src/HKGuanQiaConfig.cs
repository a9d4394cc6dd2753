/// <summary>
/// A stage's (guanqia) configuration, looked up by id; the Lua hotfix bridge hands it back.
/// </summary>
public class HKGuanQiaConfig
{
}
