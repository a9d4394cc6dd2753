/// <summary>
/// A kind of flow, passed to the script bridge. No code uses a member, so none is
/// written.
/// </summary>
public enum FlowType
{
}
