/// <summary>
/// The region of the server list the client is in (HKAreaInfo names the areas). Only the script
/// bridge names it: no code reads a member, so it carries none yet.
/// </summary>
public class RegionInfo
{
}
