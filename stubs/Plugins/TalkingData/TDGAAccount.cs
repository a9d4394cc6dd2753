// Stand-in for the TalkingData SDK: the game-analytics account; only named (by the script bridge). Analytics are not available here.
public partial class TDGAAccount
{
}
