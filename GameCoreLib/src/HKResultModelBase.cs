/// <summary>
/// Empty base type that ShowResultWin accepts as any result kind's model.
/// </summary>
public class HKResultModelBase
{
	public HKResultModelBase()
	{
	}
}
