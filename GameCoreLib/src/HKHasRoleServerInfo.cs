/// <summary>
/// A server on which the account has a role (one row of the has-role server list). The list
/// item keeps it as its currServerInfo and is given the values it shows separately, so no
/// member is read yet.
/// </summary>
public class HKHasRoleServerInfo
{
}
