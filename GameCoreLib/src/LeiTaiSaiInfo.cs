/*
 * Holds flag bytes, integer counters and a ranking list that starts empty rather than null.
 */
using System.Collections.Generic;

public class LeiTaiSaiInfo
{
	public byte isOpen;
	public int surplusTime;
	public byte isJoin;
	public int integral;
	public int rankIng;
	public List<RankIngInfo> list = new List<RankIngInfo> ();
}
