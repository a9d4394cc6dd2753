/// <summary>
/// Event ids sent through HKEventSystem by name. The numbered events of the code run from 1016
/// to 1156; nothing in the code listens for the ones below, so their numbers are guesses kept
/// clear of that range.
/// </summary>
public class HKEventDefine
{
    public enum HK_EventDefine
    {
        INT_EVENT_KING_OF_WAR_FIGHT_RESULT_KNOW = 2001,
    }

    public enum eGameEvent
    {
        eGameEvent_BuyMaterial = 2101,
        eGameEvent_OpenSelectMercenPage,
    }

    public enum eventType
    {
        NewstoryState_LoadFinish = 2201,
        UIAcivityDrawRedPoint,
    }
}
