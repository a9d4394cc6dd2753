/*
 * Carries one 1v1 match result for display: both fighters' names and HP, a time string, a state
 * value and a reward list that the constructor fills.
 */
using System.Collections.Generic;

public class HK1V1JiesuanInfo
{
	public string role1Name = string.Empty;
	public string role2Name = string.Empty;
	public float role1Hp;
	public float role2Hp;
	public string time = string.Empty;
	
	public List<RewardItem> rewards = new List<RewardItem>();
	public int state;

	public HK1V1JiesuanInfo(string _role1name,float _role1Hp,string _role2Name,float _role2hp,string _time,int h,int i,int jifen,int _state,int SeasonPoints)
	{
		role1Name = _role1name;
		role1Hp = _role1Hp;
		role2Name = _role2Name;
		role2Hp = _role2hp;
		time = _time;
		state = _state;

		RewardItem rewardAsset = null;
		rewards.Clear();

		// Each count becomes one RewardItem only when it is positive, so the list keeps this fixed
		// order and leaves out zero or negative amounts; for example, h=0 and jifen=5 give one
		// entry.
		if(h>0)
		{
			rewardAsset = new RewardItem(1325, h);
			rewards.Add(rewardAsset);
		}
		if(i>0)
		{
			rewardAsset = new RewardItem(1316, i);
			rewards.Add(rewardAsset);
		}
		if(jifen>0)
		{
			rewardAsset = new RewardItem(1326, jifen);
			rewards.Add(rewardAsset);
		}
		if(SeasonPoints>0)
		{
			rewardAsset = new RewardItem(1349, SeasonPoints);
			rewards.Add(rewardAsset);
		}
	}
}
