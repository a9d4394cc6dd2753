/// <summary>
/// The channel SDK a build logs in and pays through. The number is read from the APK's
/// sytelixchannel.txt (AndroidListenerSwitch.curSDK): SDK_QUICK is 1, as the fallback there pairs
/// it with 1; the other numbers are guessed.
/// </summary>
public enum ChannelSDK
{
    SDK_JALSAVIA = 0,
    SDK_QUICK = 1,
    SDK_U8 = 2,
    SDK_YSDK = 3,
}
