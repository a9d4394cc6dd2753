/// <summary>
/// 活动id(HKActivityNetDataManager.ActivityIsOpen)
/// </summary>
public class AvirityTypeDefine
{
    // Guessed id of the Infernal (炼狱) activity.
    public const int Infernal = 1;
}
