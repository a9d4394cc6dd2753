/// <summary>
/// Plain data for one mercenary donation entry. needNum starts at 1, and the other fields start at
/// their defaults.
/// </summary>
public class GuildMercenDonationItemModel
{
	public int id;

	public int roleId;

	public int job;

	public int place;

	public string MemberName;

	public int grade;

	public int guildPlace;

	public int mercenHunId;

	public int donationNum;

	public string donationName;

	public int lastTime;

	public int needNum = 1;
}
