/// <summary>
/// The Android platform bridge (HKAndroidSDK_GALRINEX). No code calls it through
/// this interface, so it names no member.
/// </summary>
public interface IAndroidSDK_GALRINEX
{
}
