/// <summary>
/// Holds the killer and victim names shown by one kill message row.
/// </summary>
public class HuntKillMsgItemModel
{
	public string killName;
	public string deadName;
}
