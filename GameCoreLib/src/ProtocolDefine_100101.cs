/// <summary>
/// The definition of server protocol 100101. Only the script bridge names it: no code
/// reads a member, so it carries none yet.
/// </summary>
public class ProtocolDefine_100101
{
}
