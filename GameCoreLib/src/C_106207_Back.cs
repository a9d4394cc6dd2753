/// <summary>
/// Reads one platform-type byte and passes it unchanged to SetGuideSceneState.
/// </summary>
public class C_106207_Back
{
    public static void parseData()
    {
        byte _platformType = VelbeLio.HKNetWorkMessageBack.ReadByte();
        HKRequestRuinsManager.SetGuideSceneState(_platformType);
    }
}
