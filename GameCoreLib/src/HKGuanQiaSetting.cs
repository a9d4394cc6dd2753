/// <summary>
/// The stage (guanqia) settings; the Lua hotfix bridge hands them back.
/// </summary>
public class HKGuanQiaSetting
{
}
