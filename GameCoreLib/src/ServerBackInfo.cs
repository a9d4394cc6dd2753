/// <summary>
/// What the server-list request answers besides its areas (handed to its callback with the
/// success flag and the area list). No code reads a member, so it carries none yet.
/// </summary>
public class ServerBackInfo
{
}
