/// <summary>
/// A sound kept on the device; the Lua hotfix bridge hands it back.
/// </summary>
public class HKAudioLocalItem
{
}
