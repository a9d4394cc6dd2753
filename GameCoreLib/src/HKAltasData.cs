/// <summary>
/// The data of one UI atlas. Only the script bridge names it: no code reads a
/// member, so it carries none yet.
/// </summary>
public class HKAltasData
{
}
