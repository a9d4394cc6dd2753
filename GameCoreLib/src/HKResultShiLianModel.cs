using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// 试炼数据模型
/// </summary>
public class HKResultShiLianModel:HKResultModelBase
{
	//结果类型，1成功，2失败
	public int winType;
	//试炼时间
	public float time;
	//当前膜拜数
	public int currBo;
	//最大膜拜数
	public int maxBo;
	//获得佣兵经验
	public int exp;
	//掉落物列表
	public Dictionary<int, int> dropItems = new Dictionary<int, int> ();
}
