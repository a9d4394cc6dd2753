// Stand-in for EasyTouch (HedgehogTeam): a finger on the screen; only named (by the script bridge).
public partial class Finger
{
}
