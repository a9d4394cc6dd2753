// Stand-in for EasyTouch (HedgehogTeam): what a gesture event carries. None is raised here.
public partial class Gesture
{
}
