/// <summary>
/// One area (region) of the server list.
/// </summary>
public class HKAreaInfo
{
    public int id;
    public string region;
}
