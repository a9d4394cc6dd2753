// Stand-in for EasyTouch (HedgehogTeam): the virtual screen; only its resize callback type is named (by the script bridge).
public partial class VirtualScreen
{
    public delegate void On_ScreenResizeHandler();
}
