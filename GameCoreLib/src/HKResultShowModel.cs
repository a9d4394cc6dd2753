/*
 * Pairs a UI object with an effect flag. With the flag set and no parent given, effectParent falls
 * back to the object's own transform; without the flag it stays null.
 */
using UnityEngine;

/// <summary>
/// 单个结果界面的显示模型
/// </summary>
public partial class HKResultShowModel
{
	//要显示的物体，必须是2dui物体
	public GameObject obj;
	//是否播放特效
	public bool showEffect;

	//播放特效时，特效显示的父物体，如在物体外，请在这里设置
	//默认播放物体自己身上
	public Transform effectParent;

	public HKResultShowModel(GameObject _obj, bool _showEffect, Transform _effectParent)
	{
		obj = _obj;
		showEffect = _showEffect;
		if (_showEffect)
		{
			if (null != _effectParent)
			{
				effectParent = _effectParent;
			}
			else
			{
				effectParent = _obj.transform;
			}
		}
	}
}
