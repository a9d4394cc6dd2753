/// <summary>
/// Ids of the fight and settlement events sent through HKEventSystem by the settings window
/// (continue the fight, close the instance settlement, go back to the city). Back_To_City is the
/// pause window's own step back (HKUIPauseWindow: ClearGuanQia, then event 1123), which
/// HKLoadSceneManager.ReturnCity hears. Nothing in the code names the other two numbers: they are
/// guesses kept clear of the numbered events (1016-1156) and of HKEventDefine's (2001-2201).
/// </summary>
public static class GameEvent
{
    public const int Battle_Continue = 2301;
    public const int CloseInstanceSettlementUI = 2302;
    public const int Back_To_City = 1123;
}
