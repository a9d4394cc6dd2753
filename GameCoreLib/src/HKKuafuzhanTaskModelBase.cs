/*
 * Shared display state for battle tasks: InitData only sets isInit, which subclasses check so
 * their setup runs once, and IsTaskOver defaults to false.
 */
using System.Collections.Generic;

public class HKKuafuzhanTaskModelBase
{
	public bool isInit;
	public HKKuafuzhanDefine.TaskType taskType;
	public string title;
	public string des;
	public string reward;
	public List<int> rewards;
	public int progressMaxNum;
	public int progressNum;
	public bool showProgress = true;

	public virtual bool IsTaskOver()
	{
		return false;
	}

	public virtual void InitData()
	{
		isInit = true;
	}
}
