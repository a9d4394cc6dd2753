/// <summary>
/// The message carries no payload; receiving it only triggers EnterGuideSceneBack.
/// </summary>
public class C_106210_Back
{
    public static void parseData()
    {
        HKRequestRuinsManager.EnterGuideSceneBack();
    }
}
