/*
 * Shared fields for achievement list panels. Both virtual methods are empty here, so calling them
 * through base does nothing.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class HKUIAchievePartBase : MonoBehaviour
{
	public UIGrid AchieveList;

	public GameObject AchieveCloneObject;

	public UIScrollBar AchieveScrollBar;

	[HideInInspector]
	public HKUIAchieveView parentWin;

	public virtual void RefershData()
	{
	}

	public virtual void InitData()
	{
	}
}
